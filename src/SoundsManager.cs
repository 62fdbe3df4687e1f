using UnityEngine;

/// <summary>
/// The sound objects (each with an AudioSource) of the menu, the game and its panels. One lives
/// across scenes from the menu on; a later menu's copy removes itself.
/// </summary>
public class SoundsManager : MonoBehaviour
{
	public static SoundsManager myScript;

	public GameObject Sound_Button;
	public GameObject ModPop;
	public GameObject SoundThemeSel;
	public GameObject Sound_PlayBg;
	// Ambient track per theme scene.
	public GameObject[] SoundsAmb;
	// At least four cheers.
	public GameObject[] WowSounds;
	public GameObject AppleFellDown;
	public GameObject Sound_LC;
	public GameObject Sound_LF;
	public GameObject Star1Sound;
	public GameObject Star2Sound;
	public GameObject Star3Sound;

	void Awake()
	{
		if (myScript != null && myScript != this)
		{
			Destroy(gameObject);
			return;
		}
		myScript = this;
		DontDestroyOnLoad(gameObject);
	}

	public void StopAllSounds()
	{
		foreach (AudioSource source in GetComponentsInChildren<AudioSource>())
		{
			source.Stop();
		}
	}
}
