/*
 * Shows the gold, star and score totals from MainUI in the top bar and refreshes them each time it
 * is enabled. It also moves to the shop panel on request. Gold changes refresh the skill points on
 * player select while that screen is active.
 */
using UnityEngine;
using System.Collections;

public class UIUpper : MonoBehaviour 
{
	public tk2dTextMesh goldCount;
	public tk2dTextMesh starCount;
	public tk2dTextMesh scoreCount;
	public UIPlayerSelect uiPlayerSelect;

	// Use this for initialization
	void Awake () 
	{
		this.GetComponent<tk2dCameraAnchor>().AnchorCamera = MainUI.instance.uiCamera.camera;
	}

	void OnEnable()
	{
		GoldDisplay();
	}
	
	public void GoldDisplay()
	{
	
		GoldUpdate(MainUI.instance.GetGoldCount());
		starCount.text = "x" + MainUI.instance.GetTotalStarCount();
		ScoreUpdate(MainUI.instance.GetScoreCount());
	}
	
	public void GoldUpdate(int gold)
	{
		// From one million up, the count is shown in units of 万 (ten thousand), cut down to a
		// whole number: 1,234,567 gives 123万.
		if(gold >= 1000000)
		{
			goldCount.text = (gold / 10000).ToString() + "万";
		}
		else
		{
			goldCount.text = gold.ToString();
		}
		
		if(uiPlayerSelect.gameObject.activeSelf)
		{
			uiPlayerSelect.SkillPoint();
		}
	}
	
	public void ScoreUpdate(int score)
	{
		if(score >= 1000000)
		{
			scoreCount.text = (score / 10000).ToString() + "万";
		}
		else
		{
			scoreCount.text = score.ToString();
		}
	}
	
	IEnumerator TurnToShop()
	{
		// Skips the switch while another button holds needPause or the shop is already selected,
		// because otherwise the shop would be shown and then hidden by
		// selectPanel.SetActive(false).
		if(MainUI.instance.needPause && MainUI.instance.selectPanel != UIMainManager.instance.uiPanelShop.gameObject)
		{
			MainUI.instance.needPause = false;
			SoundManager.instance.PlaySound(SoundType.ButtonNormal, 1);
    		
    		yield return new WaitForSeconds(0.1f);
    		SoundManager.instance.PlaySound(SoundType.UIChange, 1);
	
	    	UIMainManager.instance.uiPanelShop.gameObject.SetActive(true);
			MainUI.instance.selectPanel.SetActive(false);
			
			MainUI.instance.needPause = true;
			
			MainUI.instance.selectPanel =  UIMainManager.instance.uiPanelShop.gameObject;
			MainUI.instance.currentPanel = UIMainManager.instance.uiPanelShop.gameObject;
		}
	}
}
