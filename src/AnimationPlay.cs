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

	// Plays the clip frame by frame, not on scaled time, since dialogues show while time is stopped.
	System.Collections.IEnumerator PlayAni ()
	{
		Animation animation = GetComponent<Animation> ();
		_currState = animation [clip.name];
		for (_currState.time = 0; _currState.time < clip.length; _currState.time += 1f / 60f)
		{
			animation.Sample ();
			yield return 0;
		}
	}
}
