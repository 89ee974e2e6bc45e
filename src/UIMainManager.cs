/*
 * Holds the main UI scene's panels and widgets for other code through the static instance set in
 * Awake, and handles buying the discount package. ConfirmBuyDisCountPackage takes the
 * MainUI.instance.isReadyOperate lock and plays the buy sound. After 0.1 s it calls MainUI.Pay for
 * ToolType.TOOL10, passing this object and the name BuyDisCountPackageFinish. That method grants
 * the package on success and shows a one-second confirmation in place of the offer.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class UIMainManager : MonoBehaviour {

    public static UIMainManager instance;
    public UIPanelAchieve uIPanelAchieve;
    public UIPanelSkill uiPanelSkill;
    public UIPlayerSelect playerSelect;
    public UILanding uiLanding;
    public UIPanelShop uiPanelShop;
    public UISelectLevel uiSelectLevel;
    public UIUpper uIUpper;
    public UICharts uiCharts;
    public UISetting uiSetting;
    public UIGuideLili guideLili;

    public TipsAchieveItem tips_Achieve;

    public Transform b_Return;
    public GameObject tips_Unlock;
    public GameObject selectLevel;
    public GameObject panel_ScoreShop;
    public GameObject panel_Draw;
    public UITipsFrame tips_General;
    public ShowType showType;
	public GameObject discountPackage;
	public GameObject discountShow;

    void Awake()
    {
        // If more than one instance exists, whichever Awake runs last is the one referenced.
        instance = this;
    }

	IEnumerator ConfirmBuyDisCountPackage(){
		
		if(MainUI.instance.isReadyOperate){
			
			MainUI.instance.isReadyOperate = false;
			
			SoundManager.instance.PlaySound(SoundType.ButtonBuy, 1);
			
			yield return new WaitForSeconds(0.1f);
			
			MainUI.instance.Pay(ToolType.TOOL10, this.gameObject, "BuyDisCountPackageFinish");
			
		}
	}
	
	IEnumerator BuyDisCountPackageFinish(bool flag){
		
		 
		if (flag) {
			
			MainUI.instance.BuyThings(ShopItemType.PackageFive);
				
			discountPackage.SetActive(false);
			
			discountShow.SetActive(true);
			
			yield return new WaitForSeconds(1f);

			discountShow.SetActive(false);
		}
		
		// This runs on failure too, so a declined payment does not leave input locked.
		MainUI.instance.isReadyOperate = true;
	}
}
