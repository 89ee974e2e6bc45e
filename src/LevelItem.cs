using UnityEngine;

/// <summary>
/// 关卡按钮: enters its level, or asks to unlock a player not owned.
/// </summary>
public class LevelItem : MonoBehaviour
{
	public int chapter;
	public int level;

	public void EnterLevel()
	{
		MainUI ui = MainUI.instance;
		if (!ui.AskUnlock(BattleType.Normal, this, null))
		{
			ui.selectBattleType = BattleType.Normal;
			ui.curChapter = chapter;
			ui.curLevel = level;
			ui.LoadBattle();
		}
	}
}
