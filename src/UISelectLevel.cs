using UnityEngine;

/// <summary>
/// 选关界面: a panel reached from another one; Return goes back to it.
/// </summary>
public class UISelectLevel : MonoBehaviour
{
	void ReturnBack()
	{
		MainUI.instance.ReturnPanel();
	}
}
