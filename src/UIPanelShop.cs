using UnityEngine;

/// <summary>
/// 商店界面: a panel reached from another one; Return goes back to it.
/// </summary>
public class UIPanelShop : MonoBehaviour
{
	void ReturnBack()
	{
		MainUI.instance.ReturnPanel();
	}
}
