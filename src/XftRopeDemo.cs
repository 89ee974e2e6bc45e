/*
 * An on-screen Reset button reactivates a rope effect and sets the target's transform as the
 * gravity goal of its "line" element.
 */
using UnityEngine;

public class XftRopeDemo : MonoBehaviour {

	public Xft.XffectComponent Effect;
	public GameObject Target;

	private void SetUpMagicChain()
	{
		Effect.Active();
		Effect.SetGravityGoal(Target.transform,"line");
	}
	
    private void OnMissileCollision()
    {
    }

	private void OnGUI( )
	{
		if( GUI.Button( new Rect(0,0,350,30), "Reset" ))
		{
			SetUpMagicChain();
		}
	}
}
