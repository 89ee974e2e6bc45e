/*
 * Fills one achievement row's UI from achievementPro and handles claiming its reward. InitItem
 * sets the description, title, level and icon sprites, then uses the status to set the progress
 * text, the reward line and icon, and whether the claim button shows. ReceiveReward holds the
 * shared MainUI click flag, builds a Reward from the achievement, sends it to the achievement
 * panel's display and to MainUI's goods and achievement updates, then frees the button and the
 * flag.
 */
using UnityEngine;
using System.Collections;

public class AchieveItem : MonoBehaviour {

	public AchievementPro achievementPro;

	public tk2dTextMesh desc;
	public tk2dTextMesh progress;
	public tk2dTextMesh rewardDesc;

	public GameObject b_Receive;

	public tk2dSprite s_RewardIcon;
	public tk2dSprite t_Title1;
	public tk2dSprite t_Title3;
	public tk2dSprite s_ItemIcon;

	/// <summary>
	/// achievementPro must be set before this runs. Sprite names are built by concatenation, so id
	/// 3 at level 2 gives "T_Achieve_3", "Num2" and "Icon3".
	/// </summary>
	public void InitItem()
	{
		desc.text = achievementPro.description;
		t_Title1.SetSprite("T_Achieve_"+achievementPro.id);
		t_Title3.SetSprite("Num"+achievementPro.level);
		s_ItemIcon.SetSprite("Icon"+achievementPro.id);
		// Underway and Ready differ only in whether the claim button is shown. Received hides the
		// reward icon and clears the reward text. Any other status leaves the previous texts
		// unchanged.
		switch (achievementPro.status) 
		{
			case AchievementStatus.Underway:
				b_Receive.SetActive(false);
				progress.text = "进度 "+achievementPro.currentValue +"/"+ achievementPro.targetValue;
				rewardDesc.text = "奖励    x"+ achievementPro.rewardCount;
				s_RewardIcon.gameObject.SetActive(true);
				switch (achievementPro.rewardType) 
				{
				case RewardType.Gold:
					s_RewardIcon.SetSprite("Gold2");
					break;
				case RewardType.SpeSkill:
					s_RewardIcon.SetSprite("SpeAttack");
					break;
				case RewardType.Drumstick:
					s_RewardIcon.SetSprite("Drumstick");
					break;
				// Any reward type other than Gold, SpeSkill and Drumstick shows the shield icon.
				default:
					s_RewardIcon.SetSprite("Shield");
					break;
				}
				break;
			case AchievementStatus.Ready:
				b_Receive.SetActive(true);	
				progress.text = "进度 "+achievementPro.currentValue +"/"+ achievementPro.targetValue;
				rewardDesc.text = "奖励    x"+ achievementPro.rewardCount;
				s_RewardIcon.gameObject.SetActive(true);
				switch (achievementPro.rewardType) 
				{
				case RewardType.Gold:
					s_RewardIcon.SetSprite("Gold2");
					break;
				case RewardType.SpeSkill:
					s_RewardIcon.SetSprite("SpeAttack");
					break;
				case RewardType.Drumstick:
					s_RewardIcon.SetSprite("Drumstick");
					break;
				default:
					s_RewardIcon.SetSprite("Shield");
					break;
				}
				break;
			case AchievementStatus.Received:
				b_Receive.SetActive(false);
				progress.text = "IsReceived";
				rewardDesc.text = string.Empty;
				s_RewardIcon.gameObject.SetActive(false);
				break;
			default:
				break;
		}
	}


	IEnumerator ReceiveReward()
	{
		// If another action already holds the click flag, the coroutine ends without doing
		// anything.
		if(MainUI.instance.isClickable)
		{
			MainUI.instance.isClickable = false;

			SoundManager.instance.PlaySound(SoundType.UpgradeSuccess,1);

			b_Receive.GetComponent<tk2dSprite>().SetSprite("B_Receive_2");
			// The pressed sprite and the disabled collider block repeat taps until the reward has
			// been applied below.
			b_Receive.collider.enabled = false;

			yield return new WaitForSeconds(0.1f);

			Reward reward = new Reward();

			reward.rewardType = achievementPro.rewardType;
			reward.rewardCount = achievementPro.rewardCount;

			UIPanelAchieve.instance.RewardDisplay(reward);

			MainUI.instance.UpdateGoods(reward);

			MainUI.instance.UpdateAchieve(achievementPro.id);

			b_Receive.GetComponent<tk2dSprite>().SetSprite("B_Receive_1");
			b_Receive.collider.enabled = true;

			MainUI.instance.isClickable = true;
		}

	}
}
