/*
 * Shows the chosen player's model and the skill points its gold affords; each enable and each
 * choice refreshes the model.
 */
using UnityEngine;

/// <summary>
/// 选将界面: choosing a player, its model and the skill points the gold affords.
/// </summary>
public class UIPlayerSelect : MonoBehaviour
{
	public GameObject[] playerModels;
	public tk2dTextMesh skillPoint;
	public GameObject panel_EndLess;

	void OnEnable()
	{
		InitPlayerModel();
		SkillPoint();
	}

	void ChoosePlayer(int player)
	{
		SoundManager.instance.PlaySound(SoundType.ButtonNormal, 1);
		MainUI.instance.ChoosePlayer(player);
		InitPlayerModel();
	}

	public void InitPlayerModel()
	{
		for (int i = 0; i < playerModels.Length; i++)
		{
			playerModels[i].SetActive(i == MainUI.instance.data.player);
		}
	}

	public void SkillPoint()
	{
		// Integer division: 2500 gold at 1000 a point shows 2.
		skillPoint.text = (MainUI.instance.GetGoldCount() / MainUI.skillPrice).ToString();
	}

	void ReturnBack()
	{
		MainUI.instance.ReturnPanel();
	}
}
