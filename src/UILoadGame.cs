/*
 * Runs the startup logo sequence and then loads the main UI scene. EnterGame ramps s_Logo's alpha
 * down, holds for one second and ramps it back up once for each logo object it shows, then
 * activates the loading panel and loads the "UIMain" scene additively. While that load runs,
 * Update reads the stored AsyncOperation to drive the progress bar and the percentage text. When
 * the load ends, the landing screen is activated through UIMainManager.instance and this object is
 * destroyed.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class UILoadGame : MonoBehaviour {

    private AsyncOperation async; 
    public Transform barMash;
    public tk2dTextMesh barPercent;
  
    public GameObject loading;

    public GameObject logo_SOLTEDEX;
    public GameObject logo_FH;
    public GameObject logo_Egame;
    public tk2dSprite s_Logo;
	// Use this for initialization
	void Start () {
        StartCoroutine("EnterGame");
	}

    IEnumerator EnterGame()
    {
        // The camera background stays white for the logo part and turns black once the loading
        // panel appears.
        MainUI.instance.uiCamera.camera.backgroundColor =  Color.white;
        Color startColor = new Color(1, 1, 1, 1);
        Color endColor = new Color(1, 1, 1, 0);
        logo_SOLTEDEX.SetActive(false);
        if(MainUI.instance.tChannelType == ChannelType.WOgame)
        {
            logo_FH.SetActive(false);
            for (int i = 0; i < 101; ++i)
            {
                // i runs from 0 to 100, so the blend factor reaches exactly 0 and 1; at i = 50 the
                // alpha is 0.5. Yielding 0 waits one frame, so each ramp takes 101 frames.
                s_Logo.color = Color.Lerp(startColor, endColor, i * 0.01f);
                yield return 0;
            }
            yield return new WaitForSeconds(1f);
            for (int i = 0; i < 101; ++i)
            {
                s_Logo.color = Color.Lerp(endColor, startColor, i * 0.01f);
                yield return 0;
            }
        }
        logo_Egame.SetActive(false);
        // This FENRADEX and SOLTEDEX sequence always runs; only the extra first logo depends on the
        // WOgame channel.
        logo_FH.SetActive(true);
        for (int i = 0; i < 101; ++i)
        {
            s_Logo.color = Color.Lerp(startColor, endColor, i * 0.01f);
            yield return 0;
        }
        yield return new WaitForSeconds(1f);
        for (int i = 0; i < 101; ++i)
        {
            s_Logo.color = Color.Lerp(endColor, startColor, i * 0.01f);
            yield return 0;
        }
        logo_FH.SetActive(false);
        logo_SOLTEDEX.SetActive(true);
        for (int i = 0; i < 101; ++i)
        {
            s_Logo.color = Color.Lerp(startColor, endColor, i * 0.01f);
            yield return 0;
        }
        yield return new WaitForSeconds(1f);
        for (int i = 0; i < 101; ++i)
        {
            s_Logo.color = Color.Lerp(endColor, startColor, i * 0.01f);
            yield return 0;
        }

        yield return new WaitForSeconds(0.2f);

        logo_SOLTEDEX.SetActive(false);
        loading.SetActive(true);
        MainUI.instance.uiCamera.camera.backgroundColor = Color.black;
        // This last ramp only takes s_Logo to alpha 0 and does not bring it back.
        for (int i = 0; i < 101; ++i)
        {
            s_Logo.color = Color.Lerp(startColor, endColor, i * 0.01f);
            yield return 0;
        }

        // Yielding the AsyncOperation waits until the scene has finished loading; storing it in
        // async first lets Update read its progress in the meantime.
        yield return async = Application.LoadLevelAdditiveAsync("UIMain");
        yield return new WaitForSeconds(0.2f);
		// UIMainManager.instance is set in that manager's Awake.
		UIMainManager.instance.uiLanding.gameObject.SetActive(true);
		// Destroying this object also stops Update's polling of async.
		Destroy(this.gameObject);
	}

    void Update()
    {

        if (async != null)
        {
            // A progress of 0.4 gives barMash an x scale of 0.6 and the text "40%", so the bar
            // shrinks as loading advances.
            barMash.localScale = new Vector3(1 - async.progress, 1, 1);
            barPercent.text = Mathf.RoundToInt(async.progress * 100) + "%";
        }
    }


}
