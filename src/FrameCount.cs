/*
 * Shows a frames-per-second figure while enabled, refreshed every tenth of a second of scaled
 * time.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class FrameCount : MonoBehaviour
{
	private void OnEnable()
	{
		base.StartCoroutine("FrameDisplay");
	}

	private IEnumerator FrameDisplay()
	{
		while (true)
		{
			yield return new WaitForSeconds(0.1f);
			// Uses only the last frame's delta: 0.02 seconds gives 50.
			this.textFrame.text = Mathf.RoundToInt(1f / Time.deltaTime).ToString();
		}
	}

	public tk2dTextMesh textFrame;
}
