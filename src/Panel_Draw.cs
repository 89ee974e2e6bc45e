using UnityEngine;

/// <summary>
/// 抽奖界面: a draw pays its price in gold or points and shows the prize in the pressed slot.
/// </summary>
public class Panel_Draw : MonoBehaviour
{
	public DrawType drawType;
	public DrawItem[] drawItems;
	public GameObject tips_Lack;

	public void ButtonDraw(int index)
	{
		DrawReward reward = (DrawReward)Random.Range(0, 15);
		if (!MainUI.instance.Draw(drawType, reward))
		{
			tips_Lack.SetActive(true);
			return;
		}
		SoundManager.instance.PlaySound(SoundType.ReceiveReward, 1);
		drawItems[index].item.SetSprite(reward.ToString());
		drawItems[index].effect.SetActive(true);
	}

	void ReturnBack()
	{
		MainUI.instance.ReturnPanel();
	}
}
