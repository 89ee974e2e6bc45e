/*
 * Shows and toggles the music and sound settings kept on MainUI, and opens the about, help and
 * more-games panels. DisplaySetting draws both switches from MainUI's bgm and Sound flags when the
 * panel starts. The two Change methods flip a flag, redraw that switch and pass the change on to
 * MainUI.ChangeSettingInfo. The button coroutines share one pattern: they act only while needPause
 * is true, and clear it during a 0.1 second click sound so other taps are ignored. Then they do
 * their action and set it true again.
 */
using UnityEngine;
using System.Collections;

public class UISetting : MonoBehaviour 
{
	public Transform b_Music;
	public tk2dSprite s_Music;
	public tk2dSprite t_Music;
	public Transform b_Sound;
	public tk2dSprite s_Sound;
	public tk2dSprite t_Sound;
	/// <summary>
	/// Knob x positions for the off and on states, shared by the music and sound switches.
	/// </summary>
	public float x_Off;
	public float x_On;
	public GameObject panel_About;
	public GameObject panel_Help;
	public Transform button_About;
	public Transform button_Help;
	public Transform button_Moregame;
	// Use this for initialization
	void Start () 
	{
		DisplaySetting();
	}

	/// <summary>
	/// Lays out the buttons each time the panel shows. The Dev channel shows More Games at the
	/// bottom and moves About and Help up to make room. Other channels hide it and spread out the
	/// two remaining buttons.
	/// </summary>
	void OnEnable()
	{
		switch(MainUI.instance.tChannelType)
		{
			case ChannelType.Dev:
				button_Moregame.gameObject.SetActive(true);
				button_About.localPosition = new 	Vector3(0.0f, -1.92f, -0.2f);
				button_Help.localPosition  = new 	Vector3(0.0f, -0.48f, -0.2f);
				button_Moregame.localPosition = new Vector3(0.0f, -3.3f, -0.2f);
				break;
			default:
				button_Moregame.gameObject.SetActive(false);
				button_About.localPosition = new 	Vector3(0.0f, -3f, -0.2f);
				button_Help.localPosition  = new 	Vector3(0.0f, -1.26f, -0.2f);
				break;
		}
	}
	
	public void DisplaySetting()
	{
		if(MainUI.instance.bgm == true)
		{
			b_Music.localPosition = new Vector3(x_On, b_Music.localPosition.y, b_Music.localPosition.z);
			s_Music.SetSprite("T_Bottom_Blue");
			t_Music.SetSprite("ON");
		}
		else
		{
			b_Music.localPosition = new Vector3(x_Off, b_Music.localPosition.y, b_Music.localPosition.z);
			s_Music.SetSprite("T_Bottom_Grey");
			t_Music.SetSprite("OFF");
		}
		
		if(MainUI.instance.Sound == true)
		{
			// Keeps the sound knob's own y and z, so it stays on its row.
			b_Sound.localPosition = new Vector3(x_On, b_Sound.localPosition.y, b_Sound.localPosition.z);
			s_Sound.SetSprite("T_Bottom_Blue");
			t_Sound.SetSprite("ON");
		}
		else
		{
			b_Sound.localPosition = new Vector3(x_Off, b_Sound.localPosition.y, b_Sound.localPosition.z);
			s_Sound.SetSprite("T_Bottom_Grey");
			t_Sound.SetSprite("OFF");
		}
	}
	
	public void ChangeMusicStatus()
	{
		// The switch is redrawn here directly, not through DisplaySetting. ChangeSettingInfo gets
		// 0 for music or 1 for sound, then 1 for on or -1 for off.
		SoundManager.instance.PlaySound(SoundType.ButtonNormal, 1);
		if(MainUI.instance.bgm == true)
		{
			b_Music.localPosition = new Vector3(x_Off, b_Music.localPosition.y, b_Music.localPosition.z);
			s_Music.SetSprite("T_Bottom_Grey");
			t_Music.SetSprite("OFF");
			MainUI.instance.bgm = false;
			MainUI.instance.ChangeSettingInfo("0", "-1");
			// Turning music off stops MainUI's audio source at once, and turning it on plays it
			// again.
			MainUI.instance.audio.Stop();
		}
		else
		{
			b_Music.localPosition = new Vector3(x_On, b_Music.localPosition.y, b_Music.localPosition.z);
			s_Music.SetSprite("T_Bottom_Blue");
			t_Music.SetSprite("ON");
			MainUI.instance.bgm = true;
			MainUI.instance.ChangeSettingInfo("0", "1");
			MainUI.instance.audio.Play();
		}
	}
	
	public void ChangeSoundStatus()
	{
		SoundManager.instance.PlaySound(SoundType.ButtonNormal, 1);
		if(MainUI.instance.Sound == true)
		{
			b_Sound.localPosition = new Vector3(x_Off, b_Sound.localPosition.y, b_Sound.localPosition.z);
			s_Sound.SetSprite("T_Bottom_Grey");
			t_Sound.SetSprite("OFF");
			MainUI.instance.Sound = false;
			MainUI.instance.ChangeSettingInfo("1", "-1");
		}
		else
		{
			b_Sound.localPosition = new Vector3(x_On, b_Sound.localPosition.y, b_Sound.localPosition.z);
			s_Sound.SetSprite("T_Bottom_Blue");
			t_Sound.SetSprite("ON");
			MainUI.instance.Sound = true;
			MainUI.instance.ChangeSettingInfo("1", "1");
		}
	}
	
	IEnumerator ButtonClose()
	{
		if(MainUI.instance.needPause)
		{
			MainUI.instance.needPause = false;
			SoundManager.instance.PlaySound(SoundType.ButtonNormal, 1);
			yield return new WaitForSeconds(0.1f);
			
			MainUI.instance.needPause = true;
			// Opens the gate again before hiding, so other buttons respond once this panel is
			// gone.
			this.gameObject.SetActive(false);
		}
	}
	
	IEnumerator CallPanelAbout()
	{
		if(MainUI.instance.needPause)
		{
			MainUI.instance.needPause = false;
			SoundManager.instance.PlaySound(SoundType.ButtonNormal, 1);
			yield return new WaitForSeconds(0.1f);
			
			panel_About.SetActive(true);
			MainUI.instance.needPause = true;
		}
	}
	
	IEnumerator CallPanelHelp()
	{
		if(MainUI.instance.needPause)
		{
			MainUI.instance.needPause = false;
			SoundManager.instance.PlaySound(SoundType.ButtonNormal, 1);
			yield return new WaitForSeconds(0.1f);
			
			panel_Help.SetActive(true);
			MainUI.instance.needPause = true;
		}
	}
	
	IEnumerator CallMoregame()
	{
		if(MainUI.instance.needPause)
		{
			MainUI.instance.needPause = false;
			SoundManager.instance.PlaySound(SoundType.ButtonNormal, 1);
			yield return new WaitForSeconds(0.1f);
			
			// MoreGame is called while needPause is still false, so no other button reacts until
			// it returns.
			MainUI.instance.MoreGame();
			MainUI.instance.needPause = true;
		}
	}
}
