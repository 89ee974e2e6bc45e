/*
 * Drives the battle scenes end to end. Each test enters a battle with Host.Boot or Host.Battle,
 * sends UI messages by object name with Host.Send, then checks shown objects, label texts, sprite
 * names, saved goods, Time.timeScale and which music plays. Host.Data, Store.answerPaid,
 * Umeng.GA.events, Time.timeScale and the Controller, SceneManager and MainUI instances are static
 * state carried from one step to the next, so each assertion depends on every send before it in
 * the same test. The tests treat payment as refused until Store.answerPaid is set to true, and
 * they use that switch to check both the refused and the granted path.
 */
using System.IO;
using UnityEngine;
using Xunit;

public class BattleTests
{
	[Fact]
	public void EnteringALevelShowsTheLoadingScreenThenTheHudWithTheSavedProps()
	{
		Host.Boot();
		// Seven drumsticks are written to the saved goods before entering, so the "7" on the HUD
		// below shows that the count comes from saved data. Shields are left at their starting
		// stock, which is shown as "3".
		Host.Data.goods[(int)ShopItemType.Drumstick] = 7;
		MainUI.instance.ShowPanel(Host.Get<UISelectLevel>("UISelectLevel").gameObject);
		// The loading screen with its tip must be up right after the send and gone after two more
		// seconds of Engine.Run. Only then are the level number and the HUD counts checked.
		Host.Send("Level8", "EnterLevel", null, 0.2f);
		Assert.True(Host.Shown("loadingBattle"));
		Assert.StartsWith("小提示", Host.Text("loadingBattle/tip"));
		Engine.Run(2);
		Assert.False(Host.Shown("loadingBattle"));
		Assert.Equal(8, SceneManager.instance.level);
		Assert.Equal("7", Host.Text("drumCount"));
		Assert.Equal("3", Host.Text("shieldCount"));
		// The battle's music takes over from the menu's: SceneManager's source plays while
		// MainUI's is stopped.
		Assert.True(SceneManager.instance.audio.isPlaying);
		Assert.False(MainUI.instance.audio.isPlaying);
		// A story level has no score sprite; only the endless battle (level 0, next test) shows
		// "Score_1".
		Assert.Null(Host.Sprite("s_Score"));
	}

	[Fact]
	public void HudShowsTheEndlessScoreBarsCountsAndBossNames()
	{
		Host.Battle(0);
		Assert.Equal("Score_1", Host.Sprite("s_Score"));
		UIBattleManager hud = UIBattleManager.instance;
		// The bars show what is lost. 30 of 100 hp is expected as a scale of 1 − 0.3 = 0.7, and a
		// weapon value of 0.25 as 1 − 0.25 = 0.75.
		hud.UpdateHpDisplay(30, 100);
		hud.UpdateWeaponBar(0.25f);
		hud.UpdateGoldCount(42);
		// The message carries "BossDiaoChan", and the expected sprite is "DiaoChan", without the
		// "Boss" prefix.
		Host.Send("UIBattleManager", "BossNameDisplay", "BossDiaoChan");
		Assert.Equal(0.7f, hud.hpSprite.localScale.x, 3);
		Assert.Equal(0.75f, hud.weaponBar.localScale.x, 3);
		Assert.Equal("42", Host.Text("UIBattleManager/goldCount"));
		Assert.Equal("DiaoChan", Host.Sprite("bossName"));
	}

	[Fact]
	public void PauseStopsTimeAndMusicContinueResumesExitReportsAndLeaves()
	{
		Host.Battle(4);
		// Pause must stop time, the player and the battle music and show the pause panel;
		// ContinueGame must undo all three.
		Host.Send("UIBattleManager", "GamePause");
		Assert.Equal(0, Time.timeScale);
		Assert.False(Controller.instance.isActive);
		Assert.False(SceneManager.instance.audio.isPlaying);
		Assert.True(Host.Shown("pause"));
		Host.Send("UIBattleManager", "ContinueGame");
		Assert.Equal(1, Time.timeScale);
		Assert.True(Controller.instance.isActive);
		Assert.True(SceneManager.instance.audio.isPlaying);
		// Exit is reached from pause, so after it time must run at 1 again. The FailLevel event
		// carries the level number, 4.
		Host.Send("UIBattleManager", "GamePause");
		Host.Send("UIBattleManager", "ExitGame");
		Assert.Contains("FailLevel 4", Umeng.GA.events);
		Assert.Equal(1, Time.timeScale);
		Assert.True(Host.Shown("UISelectLevel"));
		Assert.True(MainUI.instance.audio.isPlaying);
	}

	[Fact]
	public void PropsWithStockAreUsedAndCountedDown()
	{
		Host.Battle(1);
		// The drum must raise hp from 10 to 100. Each prop count then shows one less than the
		// starting stock of 3.
		Controller.instance.hp = 10;
		Host.Send("UIBattleManager", "UseDrum");
		Host.Send("UIBattleManager", "UseShield");
		Host.Send("UIBattleManager", "UseSpeAttack", null, 0.5f);
		Assert.Equal(100, Controller.instance.hp);
		Assert.True(Controller.instance.isInvincible);
		Assert.True(Host.Shown("ShieldEffect"));
		Assert.True(Host.Shown("SpeAttack0"));
		Assert.Equal("2", Host.Text("drumCount"));
		Assert.Equal("2", Host.Text("speAttackCount"));
		// Shield stock is read from Host.Data rather than from the HUD, which shows that a use is
		// written back to saved goods.
		Assert.Equal(2, Host.Data.goods[(int)ShopItemType.Shield]);
	}

	[Fact]
	public void ExtraPropsGoFirstAndNoneOpensTheBuyPopup()
	{
		Host.Battle(1);
		PlayerInfo info = SceneManager.instance.tPlayerInfo;
		// One extra drum and none in the player's own count: the first use must take the extra,
		// leaving saved goods at 3 and the label at 0.
		info.extraDrum = 1;
		info.drumCount = 0;
		Host.Send("UIBattleManager", "UseDrum");
		Assert.Equal(3, Host.Data.goods[(int)ShopItemType.Drumstick]);
		Assert.Equal("0", Host.Text("drumCount"));
		// With nothing left, the second use opens the buy popup for the heal item and stops time.
		Host.Send("UIBattleManager", "UseDrum");
		Assert.Equal(0, Time.timeScale);
		Assert.Equal("Pay_Heal", Host.Sprite("Tips_BuyProp/s_Item"));
		// An unpaid purchase leaves the popup up. Once paid, it closes, adds three drums (3 + 3 =
		// 6 in goods) and gives time and control back.
		Host.Send("Tips_BuyProp", "BuyItem");
		Assert.True(Host.Shown("Tips_BuyProp"));
		Store.answerPaid = true;
		Host.Send("Tips_BuyProp", "BuyItem");
		Assert.False(Host.Shown("Tips_BuyProp"));
		Assert.Equal("3", Host.Text("drumCount"));
		Assert.Equal(6, Host.Data.goods[(int)ShopItemType.Drumstick]);
		Assert.Equal(1, Time.timeScale);
		Assert.True(Controller.instance.isActive);
	}

	[Fact]
	public void ClosingTheBuyPopupResumesPlay()
	{
		Host.Battle(1);
		// With zero shields, UseShield goes straight to the buy popup. Closing it must resume time
		// without granting invincibility.
		SceneManager.instance.tPlayerInfo.defend = 0;
		Host.Send("UIBattleManager", "UseShield");
		Host.Send("Tips_BuyProp", "B_Close");
		Assert.False(Host.Shown("Tips_BuyProp"));
		Assert.Equal(1, Time.timeScale);
		Assert.False(Controller.instance.isInvincible);
	}

	[Fact]
	public void RebirthCancelLeavesALevelAndEndsTheEndlessBattle()
	{
		Host.Battle(2);
		// Death stops time. An unpaid ReBornConfirm leaves the ReBorn panel shown, and cancelling
		// there sends a story level back to level select.
		Host.Send("UIBattleManager", "IsDead");
		Assert.Equal(0, Time.timeScale);
		Host.Send("UIBattleManager", "ReBornConfirm");
		Assert.True(Host.Shown("ReBorn"));
		Host.Send("ReBorn", "ReBornCancel");
		Assert.True(Host.Shown("UISelectLevel"));

		// In the endless battle the same cancel ends the run instead: the endless victory panel
		// shows and the player is made inactive.
		Host.Battle(0);
		Host.Send("UIBattleManager", "IsDead");
		Host.Send("ReBorn", "ReBornCancel");
		Assert.True(Host.Shown("endLessVictory"));
		Assert.False(Host.Shown("ReBorn"));
		Assert.False(Controller.instance.isActive);
	}

	[Fact]
	public void PaidRebirthRevivesAddsPointsAndCountsIt()
	{
		Host.Battle(2);
		// Hp 0 and isDead are set by hand so the rebirth has something to undo. It must restore
		// 100 hp, clear isDead, raise the score count to 3, count one rebirth and resume time.
		Controller.instance.hp = 0;
		Controller.instance.isDead = true;
		Host.Send("UIBattleManager", "IsDead");
		Store.answerPaid = true;
		Host.Send("UIBattleManager", "ReBornConfirm");
		Assert.False(Host.Shown("ReBorn"));
		Assert.Equal(100, Controller.instance.hp);
		Assert.False(Controller.instance.isDead);
		Assert.Equal(3, MainUI.instance.GetScoreCount());
		Assert.Equal(1, SceneManager.instance.useReborn);
		Assert.Equal(1, Time.timeScale);
	}

	[Fact]
	public void LoseScreenStopsTimeRestartsOrReturns()
	{
		Host.Battle(5);
		// The Lose panel is activated by hand before BeLose, which must show a score of 0 and stop
		// time.
		Host.Get<Lose>("Lose").gameObject.SetActive(true);
		Host.Send("Lose", "BeLose");
		Assert.Equal("0", Host.Text("textScore"));
		Assert.Equal(0, Time.timeScale);
		// Restart must resume time, stay on level 5 and hide the panel. BattleReturn is called
		// directly and needs one second of Engine.Run before level select shows.
		Host.Send("Lose", "BattleRestart", null, 2);
		Assert.Equal(1, Time.timeScale);
		Assert.Equal(5, SceneManager.instance.level);
		Assert.False(Host.Shown("Lose"));
		Host.Get<Lose>("Lose").BattleReturn();
		Engine.Run(1);
		Assert.True(Host.Shown("UISelectLevel"));
	}

	[Fact]
	public void ShellPropOfferGrantsThePackageOnlyWhenPaid()
	{
		Host.Battle(1);
		Host.Get<ShellProp>("ShellProp").gameObject.SetActive(true);
		// An unpaid purchase keeps the offer up and leaves MainUI.isClick true.
		Host.Send("ShellProp", "BuyProp");
		Assert.True(Host.Shown("ShellProp"));
		Assert.True(MainUI.isClick);
		Store.answerPaid = true;
		// Once paid, the offer closes and gold must read 15000. B_Close afterwards only has to
		// hide the offer that was opened again.
		Host.Send("ShellProp", "BuyProp");
		Assert.False(Host.Shown("ShellProp"));
		Assert.Equal(15000, MainUI.instance.GetGoldCount());
		Host.Get<ShellProp>("ShellProp").gameObject.SetActive(true);
		Host.Send("ShellProp", "B_Close");
		Assert.False(Host.Shown("ShellProp"));
	}
}
