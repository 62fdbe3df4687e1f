/*
 * Counts seconds in the static time2, starting from 120, in one timer object kept across scene
 * loads.
 */
using UnityEngine;

public class TestTimer1 : MonoBehaviour {
	
	public static TestTimer1 instance;
	
	public static int time2 = 120;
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
		time2 ++;
	}
	
	void Update () {
		
	}
	
	/// <summary>
	/// Cancelling first keeps a single repeating call, and counting resumes one second later.
	/// </summary>
	public void ResetTimer()
	{
		CancelInvoke("Timer");
		time2 = 0;
		InvokeRepeating("Timer", 1, 1);
	}
}
