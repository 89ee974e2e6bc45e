using UnityEngine;

/// <summary>
/// 技能界面: a panel reached from another one; Return goes back to it.
/// </summary>
public class UIPanelSkill : MonoBehaviour
{
	void ReturnBack()
	{
		MainUI.instance.ReturnPanel();
	}
}
