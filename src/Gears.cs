/*
 * Cancels the parent's x and y scale, so a parent x of 2 gives 0.5.
 */
using UnityEngine;

public class Gears : MonoBehaviour
{
    void Start()
    {
        transform.localScale = new Vector3(1.0f / transform.parent.localScale.x, 1.0f / transform.parent.localScale.y, 1.0f);
    }
}
