/*
 * Handles the defeat panel by zeroing the score and gold readouts and pausing time, then leaving
 * the battle or restarting it.
 */
using UnityEngine;

public class Lose : MonoBehaviour
{
	public void BeLose()
	{
		this.textScore.text = "0";
		this.textGold.text = "0";
		Time.timeScale = 0f;
	}

	public void BattleReturn()
	{
		SceneManager.instance.ExitBattle();
	}

	public void BattleRestart()
	{
		// BeLose froze time, so the scale is restored before the battle reloads.
		Time.timeScale = 1f;
		MainUI.instance.LoadBattle();
	}

	public tk2dTextMesh textScore;

	public tk2dTextMesh textGold;
}
