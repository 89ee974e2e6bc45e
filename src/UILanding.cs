/*
 * Drives the landing screen. Start plays the background music if MainUI.instance.bgm is set, and
 * logs in on the Mi channel. A click starts EnterGame, which after 0.1 s replaces this screen with
 * panel_PlayerSelect and records that panel as MainUI's current and last active one. The click,
 * DisplayInfo and QuitGame handlers treat MainUI.instance.isReadyOperate as a lock: each acts only
 * when it is true, clears it, and sets it back when done.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class UILanding : MonoBehaviour {

    public GameObject panel_PlayerSelect;
    public GameObject componyeInFo;

	// Use this for initialization
	void Start () {
        //如果有音效则播放 背景音乐
        if (MainUI.instance.bgm)
        {
            MainUI.instance.audio.Play();
        }

        if(MainUI.instance.tChannelType == ChannelType.Mi)
        {
            MainUI.instance.Login();
        }
	}
    void OnMouseDown()
    {
        if (MainUI.instance.isReadyOperate)
        {
            MainUI.instance.isReadyOperate = false;
            SoundManager.instance.PlaySound(SoundType.ButtonReturn, 1);
            // The flag stays false until EnterGame finishes, so further clicks during the 0.1 s
            // delay do nothing.
            StartCoroutine("EnterGame");
        }
    }
    IEnumerator DisplayInfo(){
        if (MainUI.instance.isReadyOperate)
        {
            MainUI.instance.isReadyOperate = false;
            SoundManager.instance.PlaySound(SoundType.ButtonNormal, 1);
            yield return new WaitForSeconds(0.1f);

            componyeInFo.SetActive(true);
            MainUI.instance.isReadyOperate = true;
        }
	}

    IEnumerator EnterGame()
    {
        yield return new WaitForSeconds(0.1f);
        SoundManager.instance.PlaySound(SoundType.UIChange, 1);

        MainUI.instance.currentPanel = panel_PlayerSelect;
        MainUI.instance.lastActiveObject = panel_PlayerSelect;
        panel_PlayerSelect.SetActive(true);

        MainUI.instance.isReadyOperate = true;
        this.gameObject.SetActive(false);
    }
     void QuitGame()
    {
        if (MainUI.instance.isReadyOperate)
        {
            MainUI.instance.isReadyOperate = false;
            SoundManager.instance.PlaySound(SoundType.ButtonNormal, 1);
            MainUI.instance.QuitGame();
            MainUI.instance.isReadyOperate = true;
        }
        
    }

    
}
