/*
 * Scales the object to the screen against a 480 by 800 base, so a 960 by 1600 screen gives scale
 * 2. ReStartGame reloads the main scene at normal time.
 */
using UnityEngine;

public class ScreenAdaption : MonoBehaviour {
	// Use this for initialization
	void Start () 
	{
		
	}
	
	void Adaption() {		
		float tmpX = Screen.width / 480.0f;
		float tmpY = Screen.height / 800.0f;
		Debug.Log (Screen.height);
		Debug.Log (tmpY);
		this.transform.localScale = new Vector3 (tmpX, tmpY, 1.0f);
		
	}

	void ReStartGame()
	{
		Application.LoadLevel ("main");
		Time.timeScale = 1;
	}
	
}
