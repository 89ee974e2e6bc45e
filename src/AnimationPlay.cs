using UnityEngine;

public class AnimationPlay : MonoBehaviour
{
	public AnimationState _currState;
	public AnimationClip clip;

	public void OnEnable()
	{
		// Starts the coroutine by name, so a PlayAni method has to exist on this object.
		StartCoroutine ("PlayAni");
	}
}
