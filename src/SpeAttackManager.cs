/*
 * Fires the special-attack areas round-robin, one per call, and activates hidden ones first.
 */
using UnityEngine;


public class SpeAttackManager : MonoBehaviour {

	//武将大招攻击区域数组
	public SpeAttack[] speAttacks;
	//用于循环当前攻击对象
	private int attackIndex;

	public void SpeAttack ()
	{
		int max = speAttacks.Length;
		// Wraps the index: with three areas, successive calls use 0, 1, 2, 0.
		attackIndex = attackIndex % max;
		if (!speAttacks [attackIndex].gameObject.activeSelf) {
			speAttacks [attackIndex].gameObject.SetActive (true);
		}
		speAttacks [attackIndex].BeAttacking ();
		attackIndex++;
	}
}
