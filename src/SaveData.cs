using System.Collections.Generic;

/// <summary>
/// 存档: the player's saved data, written by MainUI to one XML file.
/// goods follows the first four ShopItemType / RewardType values: gold, special attacks, drumsticks, shields.
/// </summary>
public class SaveData
{
	public int[] goods;
	public int points;
	public bool bgm;
	public bool sound;
	public int[] stars;
	public bool[] players;
	public int player;
	public int ownPlayer;
	public bool[] partners;
	public string[] formations;
	public bool[] formationsOpen;
	public List<AchievementPro> achievements;
	public List<string> guides;
	public int guideStep;
}
