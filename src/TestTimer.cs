/*
 * Counts seconds in the static time1, starting from 90, in one timer object kept across scene
 * loads.
 */
using UnityEngine;

public class TestTimer : MonoBehaviour {
		
	public static TestTimer instance;
	
	public static int time1 = 90;
	void Start () {
		// A reload of the scene keeps the first timer only.
		if (instance != null && instance != this) {
			Destroy (gameObject);
			return;
		}
		instance = this;
		DontDestroyOnLoad(this.gameObject);
		InvokeRepeating("Timer", 1, 1);
	}
	
	public void  Timer () {
		time1 ++;
	}
	
	void Update () {
		
	}
	
	/// <summary>
	/// Cancelling first means only one repeating call is counting.
	/// </summary>
	public void ResetTimer()
	{
		CancelInvoke("Timer");
		time1 = 0;
		InvokeRepeating("Timer", 1, 1);
	}
}
