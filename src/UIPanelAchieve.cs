/*
 * Binds item i to saved achievement i and redraws it each time the panel is enabled, so items must
 * not outnumber achievements; RewardDisplay shows the reward's icon, chosen by the reward type's
 * value, with its count.
 */
using UnityEngine;

/// <summary>
/// 成就界面: one AchieveItem per saved achievement, and the reward received.
/// </summary>
public class UIPanelAchieve : MonoBehaviour
{
	public static UIPanelAchieve instance;

	public AchieveItem[] items;
	public GameObject tips_Reward;
	public tk2dSprite s_Reward;
	public tk2dTextMesh t_Reward;

	//按 RewardType 顺序的图标
	static readonly string[] rewardIcons = { "Gold2", "SpeAttack", "Drumstick", "Shield" };

	void Awake()
	{
		instance = this;
	}

	public void OnEnable()
	{
		for (int i = 0; i < items.Length; i++)
		{
			items[i].achievementPro = MainUI.instance.data.achievements[i];
			items[i].InitItem();
		}
	}

	public void RewardDisplay(Reward reward)
	{
		s_Reward.SetSprite(rewardIcons[(int)reward.rewardType]);
		t_Reward.text = "x" + reward.rewardCount;
		tips_Reward.SetActive(true);
	}

	void ReturnBack()
	{
		MainUI.instance.ReturnPanel();
	}
}
