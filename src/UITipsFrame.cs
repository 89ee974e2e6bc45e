/*
 * Runs a prompt for unlocking a player. It shows the unlock price, and its buttons close the
 * frame, go to the shop, go back to player select or try the unlock. UnlockPlayer hands this
 * object and the name UnlockPlayerFinish to MainUI. UnlockPlayerFinish takes the result as a bool,
 * and on success battleType decides whether levelItem's level or endlessBattle is entered.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class UITipsFrame : MonoBehaviour 
{
	public tk2dTextMesh goldCount;
	public tk2dTextMesh t_General;
	public GameObject[] s_Moneys;
	
	public LevelItem levelItem;
	public EndlessBattle endlessBattle;
	public BattleType battleType;
	
	
	IEnumerator Close()
	{
		if(MainUI.instance.needPause)
		{
			MainUI.instance.needPause = false;
			SoundManager.instance.PlaySound(SoundType.ButtonNormal, 1);
			yield return new WaitForSeconds(0.1f);
			
			MainUI.instance.needPause = true;
			this.gameObject.SetActive(false);
		}
	}
	
	IEnumerator GoToShop()
	{
		if(MainUI.instance.needPause)
		{
			MainUI.instance.needPause = false;
			SoundManager.instance.PlaySound(SoundType.ButtonNormal, 1);
			yield return new WaitForSeconds(0.1f);
			
			MainUI.instance.needPause = true;
			MainUI.instance.FailToShop();
		}
	}
	
	/// <summary>
	/// Normal battles go back to player select and become the current panel; endless battles stay put
	/// and only reload the model.
	/// </summary>
	void GotoSelectPlayer()
	{
		MainUI.instance.CancelUnlockPlayer();
		if(battleType == BattleType.Normal)
		{
			UIMainManager.instance.playerSelect.gameObject.SetActive(true);
			UIMainManager.instance.uiSelectLevel.gameObject.SetActive(false);
			MainUI.instance.selectPanel = UIMainManager.instance.playerSelect.gameObject;
			MainUI.instance.currentPanel = UIMainManager.instance.playerSelect.gameObject;
		}
		else
		{
			UIMainManager.instance.playerSelect.SendMessage("InitPlayerModel", SendMessageOptions.DontRequireReceiver);
			UIMainManager.instance.playerSelect.panel_EndLess.SetActive(false);
		}
		this.gameObject.SetActive(false);
	}
	
	public void InitPlayerTips()
	{
		string[] unlockCost = MainUI.instance.GetUnlockPlayer();
		// GetUnlockPlayer's array holds the currency name at index 0 and the amount text at index
		// 1. Any currency other than "Gold" shows the second icon.
		goldCount.text = unlockCost[1];
		if(unlockCost[0] == "Gold")
		{
			s_Moneys[0].SetActive(true);
			s_Moneys[1].SetActive(false);
		}
		else
		{
			s_Moneys[0].SetActive(false);
			s_Moneys[1].SetActive(true);
		}
		
	}
	
	IEnumerator UnlockPlayer()
	{
		if(MainUI.instance.needPause)
		{
			MainUI.instance.needPause = false;
			SoundManager.instance.PlaySound(SoundType.ButtonNormal, 1);
			yield return new WaitForSeconds(0.1f);
			
			// needPause stays false here and only UnlockPlayerFinish sets it back, so buttons stay
			// blocked until the unlock result arrives.
			MainUI.instance.UnlockPlayer(this.gameObject, "UnlockPlayerFinish");
		}
	}
	
	void UnlockPlayerFinish(bool isFinish)
	{
		MainUI.instance.needPause = true;
		if(isFinish)
		{
			MainUI.instance.UnlockPlayerChange();
			if(battleType == BattleType.Normal)
			{
				levelItem.EnterLevel();
			}
			else
			{
				endlessBattle.Entering();
			}
		}
		else
		{
			this.gameObject.SetActive(false);
		}
	}
	
}
