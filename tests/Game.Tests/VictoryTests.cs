/*
 * Checks the victory screen: first-win results with stars and gold, the share reward, the
 * next-level button, the guide dialogues that must run only once, and the endless victory. Win
 * sends BattleVictory to the HUD with 2 as its trailing argument. Every test calls it after
 * Host.Battle or after LoadBattle and a run, and reads the result panel only afterwards. Stars are
 * stored at the level number minus one, so level 14's stars are in Host.Data.stars[13].
 */
using System.IO;
using UnityEngine;
using Xunit;

public class VictoryTests
{
	static void Win()
	{
		Host.Send("UIBattleManager", "BattleVictory", null, 2);
	}

	[Fact]
	public void FirstWinShowsTheResultSavesStarsAndOffersTheShare()
	{
		Host.Battle(14);
		// One rebirth is counted before the win. The test expects the second result line marked
		// wrong, two stars saved at index 13, and gold at 5500, with digit sprite Num5.
		SceneManager.instance.AddUseReborn();
		Win();
		Assert.Equal("第三章 第二关 不近女色", Host.Text("t_title"));
		Assert.True(Host.Get<Victory>("Victory").IfFirstWin);
		Assert.Equal(2, Host.Data.stars[13]);
		Assert.Equal(5500, MainUI.instance.GetGoldCount());
		Assert.Equal("Num5", Host.Sprite("t_GoldCount0"));
		Assert.True(Host.Shown("VictoryText1/s_Right"));
		Assert.True(Host.Shown("VictoryText2/s_Wrong_R"));
		// A first win offers the share button instead of next, reports FinishLevel 14 and shows no
		// plot.
		Assert.True(Host.Shown("buttonShare"));
		Assert.False(Host.Shown("buttonNext"));
		Assert.Contains("FinishLevel 14", Umeng.GA.events);
		Assert.Equal(1, Time.timeScale);
		Assert.False(Host.Shown("Plot"));
	}

	[Fact]
	public void SecondWinShowsNextWithoutAShareRewardAndNextLoadsTheNextLevel()
	{
		Host.Battle(14);
		Win();
		// BattleNext must move to level 15. Level 2 is then loaded and won, and the test expects
		// this not to count as a first win: next shows, share and its reward are hidden, and the
		// total is 3 stars.
		Host.Send("Victory", "BattleNext", null, 2);
		Assert.Equal(15, SceneManager.instance.level);
		MainUI.instance.curLevel = 2;
		MainUI.instance.LoadBattle();
		Engine.Run(2);
		Win();
		Assert.False(Host.Get<Victory>("Victory").IfFirstWin);
		Assert.True(Host.Shown("buttonNext"));
		Assert.False(Host.Shown("buttonShare"));
		Assert.False(Host.Shown("t_ShareReward"));
		Assert.Equal(3, MainUI.instance.GetTotalStarCount());
	}

	[Fact]
	public void GuideDialogueRunsOnceAndReturnsToTheMenuAfterStoppingTime()
	{
		Host.Battle(2);
		// Level 2's first win stops time for the guide dialogue. Clicking the plot records
		// FirstWin, returns to level select and resumes time.
		Win();
		Assert.Equal(0, Time.timeScale);
		Assert.Equal("雨柔", Host.Text("Dialogue/name"));
		Assert.Equal("Role_YuRou", Host.Sprite("Dialogue/icon"));
		Assert.True(Host.Get<Animation>("Dialogue")["DialogueShow"].time >= 0.5f);
		Host.Send("Plot", "OnMouseDown");
		Assert.Contains("FirstWin", Host.Data.guides);
		Assert.True(Host.Shown("UISelectLevel"));
		Assert.Equal(1, Time.timeScale);

		// Clearing level 2's stars makes the next win a first win again, so the missing plot shows
		// that the recorded guide alone stops the dialogue from repeating.
		Host.Data.stars[1] = 0;
		MainUI.instance.LoadBattle();
		Engine.Run(2);
		Win();
		Assert.False(Host.Shown("Plot"));
		Assert.Equal(1, Time.timeScale);
	}

	[Fact]
	public void ChapterTwoGuideAndGoToSkill()
	{
		Host.Battle(6);
		// Winning level 6 records GuideChaTwo, and GoToSkill must make the skill panel the current
		// one.
		Win();
		Assert.Contains("GuideChaTwo", Host.Data.guides);
		Assert.StartsWith("将军，第二章", Host.Text("Dialogue/text"));
		Host.Send("Victory", "GoToSkill", null, 2);
		Assert.True(Host.Shown("uiPanelSkill"));
		Assert.Same(Host.Find("uiPanelSkill"), MainUI.instance.currentPanel);
	}

	[Fact]
	public void ShareGrantsTheChosenRewardOnlyForAPictureThatWasTaken()
	{
		Host.Battle(14);
		Win();
		// Goods are copied before sharing. The reward sprite decides which slot must rise by one:
		// Drumstick is index 2, Shield is 3, and anything else is 1.
		int[] before = (int[])Host.Data.goods.Clone();
		Host.Send("buttonShare", "Share", null, 0.5f);
		Assert.True(File.Exists(Path.Combine(Application.persistentDataPath, "Icon_Logo.jpg")));
		Assert.True(Host.Shown("tips_ShareReward"));
		string reward = Host.Sprite("s_ShareReward");
		int index = reward == "Drumstick" ? 2 : reward == "Shield" ? 3 : 1;
		Assert.Equal(before[index] + 1, Host.Data.goods[index]);
		Assert.True(Host.Shown("buttonNext"));

		Host.Battle(15);
		Win();
		before = (int[])Host.Data.goods.Clone();
		// A screen width of 0 means no picture is taken here, so goods must stay unchanged and the
		// share button stays offered. Width goes back to 720 straight after.
		Screen.width = 0;
		Host.Send("buttonShare", "Share", null, 0.5f);
		Screen.width = 720;
		Assert.Equal(before, Host.Data.goods);
		Assert.True(Host.Shown("buttonShare"));
	}

	[Fact]
	public void EndlessVictoryShowsItsPanelAndStopsPlay()
	{
		Host.Battle(0);
		// Endless victory turns pausing off, so the pause message leaves time at 1.
		UIBattleManager.instance.EndLessVictory();
		Assert.True(Host.Shown("endLessVictory"));
		Assert.False(Controller.instance.isActive);
		Assert.False(UIBattleManager.instance.canPause);
		Host.Send("UIBattleManager", "GamePause");
		Assert.Equal(1, Time.timeScale);
	}
}
