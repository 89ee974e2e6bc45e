/*
 * Destroys the drop once it falls below local y of -10, or when it is disabled.
 */
using UnityEngine;

public class GoldDrop : MonoBehaviour
{
    void Update()
    {
        if (transform.localPosition.y < -10.0f)
        {
            Destroy(gameObject);
        }
    }

    void OnDisable()
    {
        Destroy(gameObject);
    }
}
