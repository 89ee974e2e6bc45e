/*
 * Rescales the object vertically when the screen's height-to-width ratio strays more than 0.05
 * from 1.78.
 */
using UnityEngine;

public class UIItemSca : MonoBehaviour {

    private void Awake()
    {
        if (Mathf.Abs((float)Screen.height / Screen.width - 1.78f) > 0.05f)
        {
            // Height 2000 and width 1000 give a ratio of 2.0, so the y scale is 0.89.
            transform.localScale = new Vector3(1, 1.78f / ((float)Screen.height / Screen.width), 1);
        }
    }
}
