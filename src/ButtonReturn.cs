/*
 * Sends ReturnBack to MainUI's current panel, only while a panel is open.
 */
using UnityEngine;

public class ButtonReturn : MonoBehaviour {
	
	private void ReturnBack()
	{
		if (MainUI.instance.isPanelOpen) 
		{
			MainUI.instance.currentPanel.SendMessage ("ReturnBack", SendMessageOptions.DontRequireReceiver);				
		}
	}
}
