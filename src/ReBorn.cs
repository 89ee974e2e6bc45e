/*
 * Pauses the game for the revive prompt; the cancel coroutine ends the battle according to the
 * selected mode and hides the prompt.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class ReBorn : MonoBehaviour
{
	public void BeReBorn()
	{
		Time.timeScale = 0f;
	}

	private IEnumerator ReBornCancel()
	{
		if (!MainUI.instance.hasReBorned)
		{
			// The shared flag stays set through the five-frame wait, so a second cancel started
			// meanwhile does nothing.
			MainUI.instance.hasReBorned = true;
			for (int i = 0; i < 5; i++)
			{
				// Frame waits still advance while the time scale is zero.
				yield return 0;
			}
			MainUI.instance.hasReBorned = false;
			if (MainUI.instance.selectBattleType == BattleType.Normal)
			{
				UIBattleManager.instance.ExitGame();
				base.gameObject.SetActive(false);
			}
			else
			{
				// Any mode other than Normal ends as an endless victory.
				UIBattleManager.instance.EndLessVictory();
				base.gameObject.SetActive(false);
			}
		}
		yield break;
	}
}
