/*
 * Starts and stops background sound on the object's AudioSource; stopping reassigns the same clip
 * first.
 */
using UnityEngine;

public class soundcontrollerBG : MonoBehaviour {
	public AudioClip soundbg;
	
	// Use this for initialization
	void Start () {
		
		
	}
	public void playBGSound()
	{
		gameObject.GetComponent<AudioSource>().clip = soundbg;
		gameObject.GetComponent<AudioSource>().Play ();
	}

	public void StopBGSound()
	{
		gameObject.GetComponent<AudioSource>().clip = soundbg;
		gameObject.GetComponent<AudioSource>().Stop ();
	}
}
