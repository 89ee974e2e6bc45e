/// <summary>
/// 奖励: a kind of reward and how many.
/// </summary>
public class Reward
{
	public RewardType rewardType;
	public int rewardCount;
}
