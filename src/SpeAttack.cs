using UnityEngine;

/// <summary>
/// 大招攻击区域: shown while the special attack strikes, then put away.
/// </summary>
public class SpeAttack : MonoBehaviour
{
	public void BeAttacking()
	{
		SoundManager.instance.PlaySound(SoundType.SpeAttack);
		Invoke("EndAttack", 1f);
	}

	void EndAttack()
	{
		gameObject.SetActive(false);
	}
}
