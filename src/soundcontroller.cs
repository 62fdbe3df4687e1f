/*
 * Plays one-shot game sounds through the object's single AudioSource; each method swaps the clip
 * and calls Play, so a new sound cuts off whichever one was playing.
 */
using UnityEngine;

public class soundcontroller : MonoBehaviour {
	public AudioClip menumiddle;
	public AudioClip levelcompletesound;
	public AudioClip levelfailsound;
	public AudioClip bowpullsound;
	public AudioClip bowreleasesound;
	public AudioClip arrowhitsound;
	public AudioClip bottleblastsound;
	public AudioClip potblast;
	/// <summary>
	/// Static, so shared by every instance and kept across scene loads; bowpull plays only while it
	/// is true and clears it.
	/// </summary>
	public static bool bowBool =true;
	
	public void levelcompletesoundd()
	{
		
		gameObject.GetComponent<AudioSource>().clip = levelcompletesound;
		gameObject.GetComponent<AudioSource>().Play ();
		
	}
	
	public void levelfailsoundd()
	{
		
		gameObject.GetComponent<AudioSource>().clip = levelfailsound;
		gameObject.GetComponent<AudioSource>().Play ();
		
	}

	public void bowpull()
	{
		if (bowBool)
		{
			bowBool=false;
			gameObject.GetComponent<AudioSource> ().clip = bowpullsound;
			gameObject.GetComponent<AudioSource> ().Play ();
		}
	}

	public void bowreleasee()
	{

			// Setting it back to true here lets the next bowpull sound again, giving one pull
			// sound per release.
			gameObject.GetComponent<AudioSource> ().clip = bowreleasesound;
			gameObject.GetComponent<AudioSource> ().Play ();
			bowBool=true;
	
	}

	public void playArrowHitSound()
	{
		gameObject.GetComponent<AudioSource>().clip = arrowhitsound;
		gameObject.GetComponent<AudioSource>().Play ();
	}

	public void playBottleBlastSound()
	{
		gameObject.GetComponent<AudioSource>().clip = bottleblastsound;
		gameObject.GetComponent<AudioSource>().Play ();
	}

	public void playPotBlastSound()
	{
		gameObject.GetComponent<AudioSource>().clip = potblast;
		gameObject.GetComponent<AudioSource>().Play ();
	}

}
