/*
 * Turns the object half a degree about Z each frame, so its speed follows the frame rate.
 */
using UnityEngine;

public class BottomVictory : MonoBehaviour
{
	private void Update()
	{
		base.transform.Rotate(0f, 0f, -0.5f);
	}
}
