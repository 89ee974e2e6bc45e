/// <summary>
/// 成就: one saved achievement and its reward.
/// </summary>
public class AchievementPro
{
	public int id;
	public int level;
	public string description;
	public AchievementStatus status;
	public int currentValue;
	public int targetValue;
	public RewardType rewardType;
	public int rewardCount;
}
