/*
 * Sets up a battle from the state MainUI keeps across scenes. Awake works out the level number and
 * copies the owned prop counts into a new PlayerInfo. Start then shows those counts, plus any
 * extras picked up, on the battle bar, and plays the music if the music switch is on.
 */
using UnityEngine;

/// <summary>
/// 战斗场景管理: the level being played, the player's props for this battle, the guide dialogue
/// panel, the battle music and leaving the battle.
/// </summary>
public class SceneManager : MonoBehaviour
{
	public static SceneManager instance;

	public int level;
	public PlayerInfo tPlayerInfo;
	public Plot plot;
	//复活次数
	public int useReborn = 0;

	void Awake()
	{
		instance = this;
		MainUI ui = MainUI.instance;
		// Six levels per chapter: chapter 1, level 2 gives level 8.
		level = ui.curChapter * 6 + ui.curLevel;
		tPlayerInfo = new PlayerInfo();
		tPlayerInfo.speAttackCount = ui.data.goods[(int)ShopItemType.SpeAttack];
		tPlayerInfo.drumCount = ui.data.goods[(int)ShopItemType.Drumstick];
		tPlayerInfo.defend = ui.data.goods[(int)ShopItemType.Shield];
	}

	void Start()
	{
		UIBattleManager battle = UIBattleManager.instance;
		battle.UpdateHpDisplay(0, Controller.instance.maxHp);
		battle.UpdateWeaponBar(0);
		battle.UpdateGoldCount(0);
		battle.UpdateDrumCount(tPlayerInfo.extraDrum + tPlayerInfo.drumCount);
		battle.UpdateShieldCount(tPlayerInfo.extraDefend + tPlayerInfo.defend);
		battle.UpdateSpeAttackCount(tPlayerInfo.extraSpeAttack + tPlayerInfo.speAttackCount);
		SoundManager.instance.PlaySound(SoundType.BattleBegin);
		if (MainUI.instance.bgm)
		{
			audio.Play();
		}
	}

	public void ExitBattle()
	{
		// False means the menu opens on level selection after a normal battle, or on player
		// selection otherwise, never on the skill panel.
		MainUI.instance.BackToMenu(false);
	}

	public void AddUseReborn()
	{
		useReborn++;
	}
}
