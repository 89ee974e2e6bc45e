using UnityEngine;
using Xunit;

public class MenuTests
{
	[Fact]
	public void TopBarShowsGoldInWanFromAMillion()
	{
		Host.Boot();
		UIUpper upper = Host.Get<UIUpper>("UIUpper");
		Assert.Equal("5000", Host.Text("UIUpper/goldCount"));
		upper.GoldUpdate(1234567);
		upper.ScoreUpdate(999999);
		Assert.Equal("123万", Host.Text("UIUpper/goldCount"));
		Assert.Equal("999999", Host.Text("UIUpper/scoreCount"));
	}
}
