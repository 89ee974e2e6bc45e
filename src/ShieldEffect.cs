/*
 * Plays the shield effect each time the object is enabled. Both parts start hidden, the main
 * effect appears after 0.2 s, the end effect appears at 5 s and isDead is cleared, then at 6 s
 * invincibility ends with a sound and the object hides itself.
 */
using UnityEngine;
using System.Collections;

/// <summary>
/// 盾PlayEffect的特效.
/// </summary>
public class ShieldEffect : MonoBehaviour {

	public GameObject effectEnd;
	public GameObject effectMain;

	void OnEnable()
	{
		effectEnd.SetActive (false);
		effectMain.SetActive (false);
		StartCoroutine ("PlayEffect");
	}

	IEnumerator PlayEffect()
	{
		yield return new WaitForSeconds(0.2f);
		effectMain.SetActive (true);
		yield return new WaitForSeconds (4.8f);
		effectEnd.SetActive (true);
		Controller.instance.isDead = false;
		yield return new WaitForSeconds (1f);
		Controller.instance.isInvincible = false;
		SoundManager.instance.PlaySound (SoundType.ShieldDisable, 1);
		this.gameObject.SetActive (false);
	}
}
