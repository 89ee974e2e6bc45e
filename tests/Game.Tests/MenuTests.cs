/*
 * Checks the menu flow: boot logos, the landing, settings, the top bar, panel navigation,
 * achievements, paid offers, unlocking players, drawing and saving. Host.Boot takes a channel, an
 * optional save folder and an optional probe lambda. Booting twice with the same temporary folder
 * is how a test shows that a value was saved and read back by a new MainUI. Panels are opened with
 * MainUI.ShowPanel or by their own messages, and b_Return's ReturnBack is expected to walk back
 * through them in the order they were opened. Gold reads 5000 after a plain boot, and every price
 * and reward number below starts from that.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class MenuTests
{
	[Fact]
	public void BootFadesTheChannelsLogosLoadsTheMenuAndShowsTheLanding()
	{
		bool egameLogo = false;
		// The probe ORs each check into the flag, so a logo seen on any frame after the first
		// stays recorded even after it has faded. The WOgame channel must show the Egame logo, and
		// the Egame channel must not.
		Host.Boot(ChannelType.WOgame, null, () => egameLogo |= Host.Shown("logo_Egame") && Engine.frame > 1);
		Assert.True(egameLogo);
		Assert.True(Host.Shown("UILanding"));
		// UILoadGame must no longer exist once the landing shows.
		Assert.DoesNotContain(Engine.objects, o => o.name == "UILoadGame");

		egameLogo = false;
		Host.Boot(ChannelType.Egame, null, () => egameLogo |= Host.Shown("logo_Egame") && Engine.frame > 1);
		Assert.False(egameLogo);
	}

	[Fact]
	public void LandingPlaysMusicSignsInAndEntersPlayerSelect()
	{
		Host.Boot(ChannelType.Mi);
		// The Mi channel asks for sign-in at boot. Egame, in the next test, asks nothing, so
		// Store.asked stays empty.
		Assert.Contains("sign-in: not signed in", Store.asked);
		Assert.True(MainUI.instance.audio.isPlaying);
		Host.Send("UILanding", "DisplayInfo");
		Assert.True(Host.Shown("componyeInFo"));
		// Tapping the landing must hide it and make player select the current, open panel.
		Host.Send("UILanding", "OnMouseDown");
		Assert.False(Host.Shown("UILanding"));
		Assert.Same(Host.Find("UIPlayerSelect"), MainUI.instance.currentPanel);
		Assert.True(MainUI.instance.isPanelOpen);
	}

	[Fact]
	public void LandingKeepsTheMusicSwitchAndTheClickLock()
	{
		string folder = System.IO.Directory.CreateTempSubdirectory().FullName;
		Host.Boot(ChannelType.Egame, folder);
		// Going by this test and SavedDataSurvivesANewMainUI, the first argument is the music
		// switch ("0" off, "1" on) and "-1" as the second turns sound off. The reboot with the
		// same folder must read the music-off setting back.
		MainUI.instance.ChangeSettingInfo("0", "-1");
		Host.Boot(ChannelType.Egame, folder);
		Assert.Empty(Store.asked);
		Assert.False(MainUI.instance.audio.isPlaying);
		// While isReadyOperate is false the tap is ignored and the landing stays. With it set to
		// true, QuitGame sets Engine.quit.
		MainUI.instance.isReadyOperate = false;
		Host.Send("UILanding", "OnMouseDown");
		Assert.True(Host.Shown("UILanding"));
		MainUI.instance.isReadyOperate = true;
		Host.Send("UILanding", "QuitGame");
		Assert.True(Engine.quit);
	}

	[Fact]
	public void SettingsFlipSaveAndKeepEachKnobOnItsRow()
	{
		string folder = System.IO.Directory.CreateTempSubdirectory().FullName;
		// The Dev channel shows the more-games button. The Egame reboot below, on the same folder,
		// checks that both switches were saved.
		Host.Boot(ChannelType.Dev, folder);
		MainUI.instance.ShowPanel(Host.Get<UISetting>("uiSetting").gameObject);
		Engine.Run(1);
		Assert.True(Host.Shown("button_Moregame"));
		Host.Send("uiSetting", "CallMoregame");
		Assert.Contains("more games page", Store.asked);
		Host.Send("uiSetting", "ChangeMusicStatus");
		Host.Send("uiSetting", "ChangeSoundStatus");
		Assert.False(MainUI.instance.audio.isPlaying);
		Assert.Equal("OFF", Host.Sprite("t_Sound"));
		// Switched off, the sound knob must sit at x −0.5 while keeping its row at y −1.
		Assert.Equal(-1, Host.Get<Transform>("b_Sound").localPosition.y);
		Assert.Equal(-0.5f, Host.Get<Transform>("b_Sound").localPosition.x, 3);
		Host.Boot(ChannelType.Egame, folder);
		MainUI.instance.ShowPanel(Host.Get<UISetting>("uiSetting").gameObject);
		Engine.Run(1);
		Assert.False(MainUI.instance.bgm);
		Assert.False(MainUI.instance.Sound);
		// With music off after the reload, the music sprite must be the grey bottom.
		Assert.Equal("T_Bottom_Grey", Host.Sprite("s_Music"));
	}

	[Fact]
	public void TopBarShowsWanAndTurnsToTheShop()
	{
		Host.Boot();
		Host.Send("UIUpper", "TurnToShop");
		Assert.False(Host.Shown("UILanding"));
		Host.Send("b_Return", "ReturnBack");
		Assert.True(Host.Shown("UILanding"));
		// Coming back from the shop to the landing leaves needPause set.
		Assert.True(MainUI.instance.needPause);
		Host.Send("UILanding", "OnMouseDown");
		// 1234567 gold plus the 20000 that a gold purchase adds gives 1254567, shown in units of
		// ten thousand as "125万". skillPoint is expected as "1254", the same total in whole
		// thousands.
		Host.Data.goods[0] = 1234567;
		MainUI.instance.BuyThings(ShopItemType.Gold);
		Host.Get<UIUpper>("UIUpper").ScoreUpdate(999999);
		Assert.Equal("125万", Host.Text("UIUpper/goldCount"));
		Assert.Equal("999999", Host.Text("UIUpper/scoreCount"));
		Assert.Equal("1254", Host.Text("skillPoint"));
		// This time the shop is opened from level select, so three returns must walk back through
		// level select, player select and the landing.
		MainUI.instance.ShowPanel(Host.Get<UISelectLevel>("UISelectLevel").gameObject);
		Host.Send("UIUpper", "TurnToShop");
		Assert.True(Host.Shown("uiPanelShop"));
		Assert.False(Host.Shown("UISelectLevel"));
		foreach (string back in new[] { "UISelectLevel", "UIPlayerSelect", "UILanding" })
		{
			Host.Send("b_Return", "ReturnBack");
			Assert.True(Host.Shown(back));
		}
	}

	[Fact]
	public void ReturnGoesBackTheWayThePanelsWereOpened()
	{
		Host.Boot();
		// Opened from the landing, the achievement panel must return to the landing.
		MainUI.instance.ShowPanel(Host.Get<UIPanelAchieve>("UIPanelAchieve").gameObject);
		Host.Send("b_Return", "ReturnBack");
		Assert.False(Host.Shown("UIPanelAchieve"));
		Assert.True(Host.Shown("UILanding"));
		Host.Send("UILanding", "OnMouseDown");
		MainUI.instance.ShowPanel(Host.Get<UISelectLevel>("UISelectLevel").gameObject);
		// The stack is landing, player select, level select, skill, and each return pops one.
		MainUI.instance.ShowPanel(Host.Get<UIPanelSkill>("uiPanelSkill").gameObject);
		Host.Send("b_Return", "ReturnBack");
		Assert.True(Host.Shown("UISelectLevel"));
		Host.Send("b_Return", "ReturnBack");
		Assert.True(Host.Shown("UIPlayerSelect"));
	}

	[Fact]
	public void AchievementRewardIsShownGrantedAndSaved()
	{
		Host.Boot();
		MainUI.instance.ShowPanel(Host.Get<UIPanelAchieve>("UIPanelAchieve").gameObject);
		Engine.Run(1);
		// At boot only the first achievement is ready. Receiving it shows x1000, adds 1000 to the
		// starting 5000 gold, saves the Received status and makes the UI clickable again.
		Assert.True(Host.Shown("AchieveItem0/b_Receive"));
		Assert.False(Host.Shown("AchieveItem1/b_Receive"));
		Host.Send("AchieveItem0", "ReceiveReward");
		Assert.Equal("x1000", Host.Text("t_Reward"));
		Assert.Equal(6000, MainUI.instance.GetGoldCount());
		Assert.Equal(AchievementStatus.Received, Host.Data.achievements[0].status);
		Assert.Equal("IsReceived", Host.Text("AchieveItem0/progress"));
		Assert.False(Host.Shown("AchieveItem0/b_Receive"));
		Assert.True(MainUI.instance.isClickable);

		// Nine stars at index 5 and player 1 owned before WinLevel(1, 1). Achievement 1 must turn
		// Ready, and achievement 2 must count up to 2 while staying Underway.
		Host.Data.stars[5] = 9;
		Host.Data.players[1] = true;
		MainUI.instance.WinLevel(1, 1);
		Assert.Equal(AchievementStatus.Ready, Host.Data.achievements[1].status);
		Assert.Equal(2, Host.Data.achievements[2].currentValue);
		Assert.Equal(AchievementStatus.Underway, Host.Data.achievements[2].status);
	}

	[Fact]
	public void DiscountPackageIsGrantedOnlyWhenPaid()
	{
		Host.Boot();
		// Engine.Tap must throw when aimed at the finish handler with a paid answer, so gold can
		// only come through the confirm path.
		Assert.Throws<System.ArgumentException>(() => Engine.Tap(Host.Find("UIMain"), "BuyDisCountPackageFinish", "True"));
		// Refused first: gold stays at 5000, the offer stays up and the UI is ready for input
		// again.
		Host.Send("UIMain", "ConfirmBuyDisCountPackage");
		Assert.Contains("pay TOOL10: refused", Store.asked);
		Assert.True(MainUI.instance.isReadyOperate);
		Assert.Equal(5000, MainUI.instance.GetGoldCount());
		Assert.True(Host.Shown("discountPackage"));
		// Paid: 5000 + 50000 = 55000, and the discount offer gives way to discountShow.
		Store.answerPaid = true;
		Host.Send("UIMain", "ConfirmBuyDisCountPackage", null, 0.5f);
		Assert.Equal(55000, MainUI.instance.GetGoldCount());
		Assert.False(Host.Shown("discountPackage"));
		Assert.True(Host.Shown("discountShow"));
	}

	[Fact]
	public void UnlockingAPlayerPaysGoldOrIsRefused()
	{
		Host.Boot();
		Host.Send("UILanding", "OnMouseDown");
		Host.Send("UIPlayerSelect", "ChoosePlayer", "1");
		Assert.True(Host.Shown("playerModel1"));
		// Entering a level with locked player 1 opens the unlock tip, priced at 20000 in gold
		// (s_Money0). With only 5000 the unlock is refused, the tip closes and the player stays
		// locked.
		Host.Get<LevelItem>("Level1").EnterLevel();
		Assert.Equal("20000", Host.Text("UITipsFrame/goldCount"));
		Assert.True(Host.Shown("s_Money0"));
		Host.Send("UITipsFrame", "UnlockPlayer");
		Assert.False(Host.Shown("UITipsFrame"));
		Assert.False(Host.Data.players[1]);

		MainUI.instance.ShowPanel(Host.Get<UISelectLevel>("UISelectLevel").gameObject);
		Host.Send("Level1", "EnterLevel");
		// GotoSelectPlayer must leave level select for player select, where player 0's model is
		// shown.
		Host.Send("UITipsFrame", "GotoSelectPlayer");
		Assert.False(Host.Shown("UISelectLevel"));
		Assert.True(Host.Shown("playerModel0"));

		Host.Send("UIPlayerSelect", "ChoosePlayer", "1");
		// With 25000 gold the 20000 unlock leaves 5000. Player 1 becomes the effect player, and
		// play goes on into level 3, the level that opened the tip.
		Host.Data.goods[0] = 25000;
		Host.Get<LevelItem>("Level3").EnterLevel();
		Host.Send("UITipsFrame", "UnlockPlayer", null, 2);
		Assert.True(Host.Data.players[1]);
		Assert.Equal(5000, MainUI.instance.GetGoldCount());
		Assert.Equal(1, MainUI.instance.GetEffectPlayer());
		Assert.Equal(3, SceneManager.instance.level);
	}

	[Fact]
	public void PlayerBoughtThroughTheStoreStaysLockedWhenUnpaid()
	{
		Host.Boot();
		Host.Send("UILanding", "OnMouseDown");
		Host.Send("UIPlayerSelect", "ChoosePlayer", "3");
		// The endless panel is activated by hand so EndlessBattle can be entered. Player 3 is
		// priced with s_Money1, and an unpaid unlock leaves it locked.
		Host.Get<UIPlayerSelect>("UIPlayerSelect").panel_EndLess.SetActive(true);
		Host.Send("EndlessBattle", "Entering");
		Assert.True(Host.Shown("s_Money1"));
		Host.Send("UITipsFrame", "UnlockPlayer");
		Assert.False(Host.Data.players[3]);
		Host.Get<EndlessBattle>("EndlessBattle").Entering();
		// Entering again reopens the tip, and GoToShop closes it and opens the shop.
		Host.Send("UITipsFrame", "GoToShop");
		Assert.True(Host.Shown("uiPanelShop"));
		Assert.False(Host.Shown("UITipsFrame"));
	}

	[Fact]
	public void DrawPaysItsPriceAndRefusesWithoutMoney()
	{
		Host.Boot();
		MainUI.instance.ShowPanel(Host.Get<Panel_Draw>("Panel_Draw").gameObject);
		Engine.Run(1);
		Host.Send("DrawItem2", "B_Draw");
		Assert.True(Host.Shown("DrawItem2/effect"));
		// The draw costs 2000 of the 5000 gold. If the prize sprite is "Gold" followed by an
		// amount, that amount is added back, so the expected gold is 3000 plus it.
		string prize = Host.Sprite("DrawItem2/item");
		Assert.Equal(3000 + (prize.StartsWith("Gold") ? int.Parse(prize.Substring(4)) : 0), MainUI.instance.GetGoldCount());
		// 1999 is one short of the 2000 price, so the lack tip must show and nothing is spent or
		// played.
		Host.Data.goods[0] = 1999;
		Host.Send("DrawItem3", "B_Draw");
		Assert.True(Host.Shown("tips_Lack"));
		Assert.Equal(1999, MainUI.instance.GetGoldCount());
		Assert.False(Host.Shown("DrawItem3/effect"));
	}

	[Fact]
	public void SavedDataSurvivesANewMainUI()
	{
		string folder = System.IO.Directory.CreateTempSubdirectory().FullName;
		Host.Boot(ChannelType.Egame, folder);
		// A gold purchase takes 5000 to 25000. The reboot with the same folder must read back that
		// gold and the "1", "-1" settings (music on, sound off).
		MainUI.instance.BuyThings(ShopItemType.Gold);
		MainUI.instance.ChangeSettingInfo("1", "-1");
		Host.Boot(ChannelType.Egame, folder);
		Assert.Equal(25000, MainUI.instance.GetGoldCount());
		Assert.False(MainUI.instance.Sound);
		Assert.True(MainUI.instance.bgm);
	}
}
