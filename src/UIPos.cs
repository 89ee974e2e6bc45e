/*
 * On start, rescales and moves the object only when the screen's height-to-width ratio differs
 * from 1.78 by more than 0.05.
 */
using UnityEngine;

public class UIPos : MonoBehaviour {

		public float yPos;
		public float incPos;

		void Start ()
		{
				Init ();
		}

		void Init ()
		{
				if (Mathf.Abs ((float)Screen.height / Screen.width - 1.78f) > 0.05f) {
						// For a ratio of 1.5, the y scale becomes 1.78 / 1.5 ≈ 1.19, and y is set
						// to yPos − 0.28 × incPos.
						transform.localScale = new Vector3 (1, 1.78f / ((float)Screen.height / Screen.width), 1);
						transform.localPosition = new Vector3 (transform.localPosition.x, yPos + ((float)Screen.height / Screen.width - 1.78f) * incPos, transform.localPosition.z);
				}
		}
}
