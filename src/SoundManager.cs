using UnityEngine;

/// <summary>
/// 音效管理: plays the game's sounds while the sound switch is on. Kept across scenes.
/// </summary>
public class SoundManager : MonoBehaviour
{
	public static SoundManager instance;

	//按 SoundType 顺序的音效
	public AudioClip[] clips;

	void Awake()
	{
		if (instance != null)
		{
			Destroy(gameObject);
			return;
		}
		instance = this;
		DontDestroyOnLoad(gameObject);
	}

	public void PlaySound(SoundType soundType)
	{
		PlaySound(soundType, 1);
	}

	public void PlaySound(SoundType soundType, float volume)
	{
		if (MainUI.instance.Sound)
		{
			audio.PlayOneShot(clips[(int)soundType], volume);
		}
	}
}
