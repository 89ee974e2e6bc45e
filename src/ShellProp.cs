/*
 * Popup that buys PackageTwo: BuyProp charges TOOL8 through MainUI.Pay after a 0.1 s sound delay,
 * and MainUI calls BuyPropFinish with the result. MainUI.isClick stays false meanwhile, which
 * blocks other buttons.
 */
using UnityEngine;
using System.Collections;

public class ShellProp : MonoBehaviour {

	IEnumerator BuyProp ()
	{
		if (MainUI.isClick) {
			MainUI.isClick = false;
			SoundManager.instance.PlaySound(SoundType.ButtonBuy);
			yield return new WaitForSeconds (0.1F);
			MainUI.instance.Pay (ToolType.TOOL8, this.gameObject, "BuyPropFinish");
		}
	}

	void BuyPropFinish (bool arg)
	{
		// Released on a failed payment too, leaving the popup open for another try.
		MainUI.isClick = true;
		if (arg) {
			// Grants the PackageTwo bundle; the popup hides only on a successful payment.
			MainUI.instance.BuyThings(ShopItemType.PackageTwo);
			this.gameObject.SetActive (false);
		}
	}

	IEnumerator B_Close ()
	{
		if (MainUI.isClick) {
			MainUI.isClick = false;
			SoundManager.instance.PlaySound(SoundType.ButtonNormal);
			yield return new WaitForSeconds (0.1F);
			MainUI.isClick = true;
			this.gameObject.SetActive (false);
		}
	}
}
