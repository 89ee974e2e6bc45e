using UnityEngine;

/// <summary>
/// 无尽模式入口: enters the endless battle, or asks to unlock a player not owned.
/// </summary>
public class EndlessBattle : MonoBehaviour
{
	public void Entering()
	{
		MainUI ui = MainUI.instance;
		if (!ui.AskUnlock(BattleType.EndLess, null, this))
		{
			ui.selectBattleType = BattleType.EndLess;
			ui.LoadBattle();
		}
	}
}
