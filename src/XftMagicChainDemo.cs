/*
 * Each frame stretches a chain effect to reach a target and turns it to face that target, with an
 * on-screen hint.
 */
using UnityEngine;

public class XftMagicChainDemo : MonoBehaviour
{

	public Xft.XffectComponent MagicChain;
	public Transform Target = null;

    private void Update()
    {
		// The gap's length becomes the Y scale of the element named "line" while X stays 1, so a
		// target 5 units away gives (1, 5).
		float length = (Target.position - MagicChain.transform.position).magnitude;
		Vector2 scale = new Vector2( 1 , length);
		MagicChain.SetScale(scale,"line");
		
		// Facing is recomputed every frame from the same offset, keeping world up as the roll
		// reference.
		Vector3 dir = Target.position - MagicChain.transform.position;
		MagicChain.transform.rotation = Quaternion.LookRotation(dir,Vector3.up);
    }
	private void OnGUI( )
	{
		GUI.Label( new Rect(150,0,400,25), "move around Sphere2 in the editor scene to see how it works!" );
	}
}
