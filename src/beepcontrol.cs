using UnityEngine;

/// <summary>
/// The timer-mode beep on this object's AudioSource; the game stops it when the level completes.
/// </summary>
public class beepcontrol : MonoBehaviour
{
	public static beepcontrol obj;

	void Awake()
	{
		obj = this;
	}

	public void stopBeepSound()
	{
		GetComponent<AudioSource>().Stop();
	}
}
