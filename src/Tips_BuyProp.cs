/*
 * In-battle popup that sells three of one consumable. UIBattleManager.BuyProp spawns it with time,
 * controller and multitouch frozen and sets shopItemType. BuyItem charges the matching tool
 * through MainUI.Pay, and BuyItemFinish applies the result. Buying or closing undoes the freeze
 * and destroys the popup.
 */
using UnityEngine;
using System.Collections;

public class Tips_BuyProp : MonoBehaviour {

	//道具类型
	public ShopItemType shopItemType;
	public tk2dSprite  s_Item;

	IEnumerator BuyItem ()
	{
		if (MainUI.isClick) {
			MainUI.isClick = false;
			SoundManager.instance.PlaySound(SoundType.ButtonBuy);

			// Waits five frames instead of using WaitForSeconds, because timeScale is 0 while this
			// popup is open and a scaled wait would not elapse.
			for(int i = 0;i < 5;i++){
				yield return 0;
			}

			switch (shopItemType)
			{
				//鸡腿道具
			    case ShopItemType.Drumstick:
				    MainUI.instance.Pay (ToolType.TOOL4, this.gameObject, "BuyItemFinish");
					break;
				//护盾道具
			    case ShopItemType.Shield:
				    MainUI.instance.Pay (ToolType.TOOL5, this.gameObject, "BuyItemFinish");
					break;
				//技能道具
			    case ShopItemType.SpeAttack:
				    MainUI.instance.Pay (ToolType.TOOL6, this.gameObject, "BuyItemFinish");
					break;
				default:
					break;
			}
		}
	}

	void BuyItemFinish (bool arg)
	{
		MainUI.isClick = true;
		// On a failed payment the popup and the freeze both stay, so the player can retry or
		// close.
		if (arg) {
			MainUI.instance.BuyThings(shopItemType);
			switch (shopItemType)
			{
				//鸡腿道具
			    case ShopItemType.Drumstick:
				    SceneManager.instance.tPlayerInfo.drumCount+=3;
				    // The counter shows bought plus extra stock: drumCount going from 1 to 4 with
				    // extraDrum 2 shows 6.
				    UIBattleManager.instance.UpdateDrumCount(SceneManager.instance.tPlayerInfo.extraDrum+SceneManager.instance.tPlayerInfo.drumCount);
					break;
				//护盾道具
			    case ShopItemType.Shield:
				    SceneManager.instance.tPlayerInfo.defend+=3;
				    UIBattleManager.instance.UpdateShieldCount(SceneManager.instance.tPlayerInfo.extraDefend+SceneManager.instance.tPlayerInfo.defend);
					break;
				//技能道具
			    case ShopItemType.SpeAttack:
				    SceneManager.instance.tPlayerInfo.speAttackCount+=3;
				    UIBattleManager.instance.UpdateSpeAttackCount(SceneManager.instance.tPlayerInfo.extraSpeAttack+SceneManager.instance.tPlayerInfo.speAttackCount);
					break;
				default:
					break;
			}
			Time.timeScale = 1;
			Controller.instance.isActive = true;
			Input.multiTouchEnabled = true;
			Destroy (this.gameObject);
		}
	}

	void B_Close ()
	{
		if (MainUI.isClick) {
			MainUI.isClick = false;
			SoundManager.instance.PlaySound(SoundType.ButtonNormal);
			Time.timeScale = 1;
			Controller.instance.isActive = true;
			Input.multiTouchEnabled = true;
			MainUI.isClick = true;
			Destroy (this.gameObject);
		}
	}
}
