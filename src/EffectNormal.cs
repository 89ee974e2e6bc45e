/*
 * Hides its GameObject waitTime seconds after each activation, restarting the delay every time it
 * is enabled.
 */
using UnityEngine;

public class EffectNormal : MonoBehaviour
{
	public float waitTime;
	void OnEnable ()
	{
		Invoke ("SetDisable",waitTime);
	}
	void SetDisable()
	{
		gameObject.SetActive(false);
	}
}
