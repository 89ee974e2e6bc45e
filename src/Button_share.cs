/*
 * Captures the screen and shares it with a caption to WeChat Moments and QQ through the Social
 * API. Start sets the app key. Share runs only when MainUI allows clicks, and it holds that flag
 * while it captures and saves the screenshot under persistentDataPath. It then releases the flag
 * and opens the share dialog with the saved path. When the share callback returns a success code,
 * it tells the matching victory panel.
 */
using UnityEngine;
using System.Collections;
using System.IO;

/// <summary>
/// 分享按钮脚本.
/// </summary>
public class Button_share : MonoBehaviour
{

		void Start ()
		{
				Social.SetAppKey ("YOUR_SOCIAL_APP_KEY");
	}
		
		//截屏分享

		IEnumerator Share ()
		{				
				if (MainUI.instance.isClickable) {
						SoundManager.instance.PlaySound (SoundType.ButtonNormal, 1);
						MainUI.instance.isClickable = false;
						Platform[] plats=new Platform[]{Platform.wechatmoments,Platform.qq};
						
						Social.SetQQAppIdAndAppKey("YOUR_QQ_APP_ID","YOUR_QQ_APP_KEY");
						Social.ShareDelegate mShareDelegate = (plat,stCode,res)=>	
						{
						// Only status 200 counts as success. ShareDone goes to the normal or the
						// endless victory panel, depending on the selected battle type.
						if(stCode==200)
						{
							if(MainUI.instance.selectBattleType==BattleType.Normal)
							{													
								UIBattleManager.instance.victory.SendMessage("ShareDone",SendMessageOptions.DontRequireReceiver);
							}
							else
								UIBattleManager.instance.endLessVictory.SendMessage("ShareDone",SendMessageOptions.DontRequireReceiver);

						}
						};

						Texture2D screenShot;
					
						screenShot = new Texture2D (Screen.width, Screen.height, TextureFormat.RGB24, false);
					
					
						Rect rect = new Rect (0, 0, Screen.width, Screen.height);
					
						// ReadPixels needs a fully rendered frame, so the capture waits for the
						// end of the frame.
						yield return new WaitForEndOfFrame ();
						screenShot.ReadPixels (rect, 0, 0, false);
						screenShot.Apply ();
				
						yield return screenShot;
					
					
						File.WriteAllBytes (Application.persistentDataPath + "/Icon_Logo.jpg", screenShot.EncodeToPNG ()); //重新打开后可以分享
					
						// Clicks are enabled again before the share dialog opens.
						MainUI.instance.isClickable = true;
					
						Social.OpenShareWithImagePath (plats, "机将三国,一个不一样的三国！", Application.persistentDataPath + "/Icon_Logo.jpg", mShareDelegate);//这个是用图片进行分享

				}
		}
}
