/*
 * Exercises short-lived scripts: the shield timeline, the victory effects and frame-rate label,
 * coin removal, screen adaption and restart, layout scaling by aspect ratio, and the Xffect demos.
 * Each test changes a piece of shared static state, such as the Screen size, Time.timeScale, a
 * Controller flag or a transform, then steps or runs Engine and checks the outcome. Screen.width
 * and Screen.height are set back to 720 × 1280 wherever a test changes them, because Screen is
 * static and later boots would otherwise see the changed size.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class SmallScriptTests
{
	[Fact]
	public void ShieldEffectClearsItsFlagsOnTimeAndHidesItself()
	{
		Host.Battle(1);
		Controller.instance.isDead = true;
		// isDead is set first so its clearing can be timed. After Send's 4.9 the main effect shows
		// and isDead still holds. Another 0.5 brings the end effect and clears isDead while
		// invincibility stays. One more ends invincibility and hides the effect.
		Host.Send("UIBattleManager", "UseShield", null, 4.9f);
		Assert.True(Host.Shown("effectMain"));
		Assert.False(Host.Shown("effectEnd"));
		Assert.True(Controller.instance.isDead);
		Engine.Run(0.5f);
		Assert.True(Host.Shown("effectEnd"));
		Assert.False(Controller.instance.isDead);
		Assert.True(Controller.instance.isInvincible);
		Engine.Run(1);
		Assert.False(Controller.instance.isInvincible);
		Assert.False(Host.Shown("ShieldEffect"));
	}

	[Fact]
	public void VictoryEffectsHideOnTimeAndTurnAndTheFrameRateShows()
	{
		Host.Battle(14);
		// A battle must report 60 in the frame label. After BattleVictory, the fire effect must be
		// gone within one more second, and the bottom victory piece must have turned.
		Assert.Equal("60", Host.Text("textFrame"));
		Host.Send("UIBattleManager", "BattleVictory", null, 1.2f);
		Assert.True(Host.Shown("fire_Effect"));
		Engine.Run(1);
		Assert.False(Host.Shown("fire_Effect"));
		Assert.NotEqual(0, Host.Get<Transform>("bottomVictory1").localRotation.eulerAngles.z);
	}

	[Fact]
	public void CoinBelowMinusTenOrHiddenIsRemoved()
	{
		Host.Battle(1);
		// No FallenCoin exists at the start of a battle.
		Assert.DoesNotContain(Engine.objects, o => o.name == "FallenCoin");
		GameObject coin = Host.Find("Coin");
		// y −9.9 is just above the −10 limit, so the coin must survive a step. Hiding it must get
		// it removed on the next step.
		coin.transform.localPosition = new Vector3(0, -9.9f, 0);
		Engine.Step();
		Assert.True(Host.Shown("Coin"));
		coin.SetActive(false);
		Engine.Step();
		Assert.DoesNotContain(Engine.objects, o => o.name == "Coin");
	}

	[Fact]
	public void AdaptionScalesToTheScreenAndRestartBootsOnce()
	{
		// A 960 × 1600 screen must give the background an x scale of 2.
		Screen.width = 960;
		Screen.height = 1600;
		Host.Boot();
		Host.Send("Background", "Adaption");
		Assert.Equal(2, Host.Get<Transform>("Background").localScale.x, 3);
		// Time is stopped by hand. ReStartGame must resume it and boot again, leaving exactly one
		// MainUI and one UIMainManager and ending on the landing.
		Time.timeScale = 0;
		Host.Send("Background", "ReStartGame", null, 15);
		Assert.Equal(1, Time.timeScale);
		Assert.Single(Engine.objects, o => o.GetComponent<MainUI>() != null);
		Assert.Single(Engine.objects, o => o.GetComponent<UIMainManager>() != null);
		Assert.True(Host.Shown("UILanding"));
		Screen.width = 720;
		Screen.height = 1280;
	}

	[Fact]
	public void LayoutsRescaleOnlyWhenTheScreenIsNotNearNineBySixteen()
	{
		// 720 × 1440 is 1:2, well away from 9:16. The upper bar, player models and chart items are
		// expected at a y scale of 0.89, and Gears at its inverse. Height goes back to 1280,
		// exactly 9:16, before the asserts, so the reboot below must leave the scale at 1.
		Screen.height = 1440;
		Host.Boot();
		Host.Send("UILanding", "OnMouseDown");
		MainUI.instance.ShowPanel(Host.Get<UICharts>("UICharts").gameObject);
		Engine.Run(1);
		Screen.height = 1280;
		Assert.Equal(0.89f, Host.Get<Transform>("UIUpper").localScale.y, 3);
		Assert.Equal(4.44f, Host.Get<Transform>("UIUpper").localPosition.y, 3);
		Assert.Equal(0.89f, Host.Get<Transform>("UIPlayerSelect/Models").localScale.y, 3);
		Assert.Equal(1 / 0.89f, Host.Get<Transform>("Gears").localScale.y, 3);
		Assert.Equal(0.89f, Host.Get<Transform>("ChartsItem0").localScale.y, 3);

		Host.Boot();
		Assert.Equal(1, Host.Get<Transform>("UIUpper").localScale.y);
	}

	[Fact]
	public void EffectDemosAnswerTheirButtonsAndTheChainFollowsItsTarget()
	{
		Host.Boot();
		Xft.XffectComponent sample = Host.Get<Xft.XffectComponent>("SampleLoop");
		// Buttons are pressed by their labels. After Reset the looping sample must be active, and
		// the rope demo's effect must have its Target as gravity goal.
		Engine.Press("Reset");
		Engine.Step();
		Assert.True(sample.active);
		Assert.Same(Host.Find("XftRopeDemo/Target").transform, Host.Get<Xft.XffectComponent>("XftRopeDemo/Effect").gravityGoal);
		Engine.Press("stop effect immediately");
		Engine.Step();
		Assert.False(sample.active);
		// The sample is activated again so the soft stop is seen to clear it by itself.
		sample.Active();
		Engine.Press("stop effect softly");
		Engine.Step();
		Assert.False(sample.active);

		Transform target = Host.Find("XftMagicChainDemo/Target").transform;
		// A target 2 units ahead along z must give the chain a y scale of 2 and a rotation that
		// leaves (0, 0, 2) unchanged, that is, facing +z. Moved to (3, 0, 0), the chain must turn
		// to 90 degrees about y.
		target.position = new Vector3(0, 0, 2);
		Engine.Step();
		Xft.XffectComponent chain = Host.Get<Xft.XffectComponent>("MagicChain");
		Assert.Equal(2, chain.scale.y, 3);
		Assert.Equal(new Vector3(0, 0, 2).ToString(), (chain.transform.rotation * new Vector3(0, 0, 2)).ToString());
		target.position = new Vector3(3, 0, 0);
		Engine.Step();
		Assert.Equal(90, chain.transform.rotation.eulerAngles.y, 2);
	}
}
