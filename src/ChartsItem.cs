/*
 * Holds a chart row's sprites and text, and rescales the row's height on screens whose
 * height-to-width ratio is not near 1.78.
 */
using UnityEngine;

public class ChartsItem : MonoBehaviour
{
	public tk2dSprite bottom;
	public tk2dTextMesh tName;
	public tk2dTextMesh score;
	public tk2dSprite[] numbers;

	void Awake()
	{
		// A 1080x2340 screen gives about 2.17, so its y scale becomes about 0.82.
		if (Mathf.Abs ((float)Screen.height / Screen.width - 1.78f) > 0.05f) {
			transform.localScale = new Vector3 (1f, 1f / ((float)Screen.height / Screen.width / 1.78f), 1);
		}
	}
}
