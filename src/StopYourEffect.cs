/*
 * Draws three stacked buttons that reactivate an assigned effect, deactivate it at once, or call
 * its smooth stop with 1.0.
 */
using UnityEngine;

public class StopYourEffect : MonoBehaviour {

	public Xft.XffectComponent SampleLoop;

	private void OnGUI( )
	{
		if( GUI.Button( new Rect(0,0,350,30), "Reset" ))
		{
			SampleLoop.Active();
		}
		if( GUI.Button( new Rect(0,30,350,30), "stop effect immediately" ))
		{
			SampleLoop.DeActive();
		}

		if( GUI.Button( new Rect(0,60,350,30), "stop effect softly" ))
		{
			SampleLoop.StopSmoothly( 1.0f );
		}
	}

}
