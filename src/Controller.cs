/*
 * Holds the player's HP and status flags and spends battle props: each Use method reads the counts
 * from SceneManager.instance.tPlayerInfo, spends one through UseProp, applies the effect on
 * success and always sends the remaining total to the HUD. Awake publishes the instance and starts
 * at full HP, and ReBorn restores both.
 */
using UnityEngine;

/// <summary>
/// 主角控制: the player's state in battle and the use of its props.
/// </summary>
public class Controller : MonoBehaviour
{
	public static Controller instance;

	public bool isActive = true;
	public bool isDead = false;
	public bool isInvincible = false;
	public int maxHp = 100;
	public int hp;
	public GameObject shieldEffect;
	public SpeAttackManager speAttackManager;

	void Awake()
	{
		instance = this;
		hp = maxHp;
	}

	// Uses one prop, those picked up in this battle first; with none the buy popup opens.
	bool UseProp(ShopItemType shopItemType, ref int extra, ref int own)
	{
		// A total of zero or less means none: the buy popup opens and no count changes. With extra
		// 1 and own 2, one call leaves extra 0 and own 2; the next takes own to 1 and reports the
		// use to MainUI.
		if (extra + own <= 0)
		{
			UIBattleManager.instance.BuyProp(shopItemType);
			return false;
		}
		if (extra > 0)
		{
			extra--;
		}
		else
		{
			own--;
			MainUI.instance.UseGoods(shopItemType);
		}
		return true;
	}

	public void UseDrum()
	{
		PlayerInfo info = SceneManager.instance.tPlayerInfo;
		if (UseProp(ShopItemType.Drumstick, ref info.extraDrum, ref info.drumCount))
		{
			SoundManager.instance.PlaySound(SoundType.Heal);
			hp = maxHp;
			UIBattleManager.instance.UpdateHpDisplay(0, maxHp);
		}
		UIBattleManager.instance.UpdateDrumCount(info.extraDrum + info.drumCount);
	}

	public void UseShield()
	{
		PlayerInfo info = SceneManager.instance.tPlayerInfo;
		if (UseProp(ShopItemType.Shield, ref info.extraDefend, ref info.defend))
		{
			SoundManager.instance.PlaySound(SoundType.Shield);
			isInvincible = true;
			shieldEffect.SetActive(true);
		}
		UIBattleManager.instance.UpdateShieldCount(info.extraDefend + info.defend);
	}

	public void UseSpeAttack()
	{
		PlayerInfo info = SceneManager.instance.tPlayerInfo;
		if (UseProp(ShopItemType.SpeAttack, ref info.extraSpeAttack, ref info.speAttackCount))
		{
			speAttackManager.SpeAttack();
		}
		UIBattleManager.instance.UpdateSpeAttackCount(info.extraSpeAttack + info.speAttackCount);
	}

	//复活: back with full HP
	public void ReBorn()
	{
		hp = maxHp;
		isDead = false;
		isActive = true;
		UIBattleManager.instance.UpdateHpDisplay(0, maxHp);
	}
}
