/// <summary>
/// 奖励: a kind of reward and how many; reward and num are the names the victory screen uses.
/// </summary>
public class Reward
{
	public RewardType rewardType;
	public int rewardCount;

	public RewardType reward { get { return rewardType; } set { rewardType = value; } }
	public int num { get { return rewardCount; } set { rewardCount = value; } }
}
