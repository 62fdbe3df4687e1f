using UnityEngine;

public class TempPlayerPrfForUnityAd : MonoBehaviour 
{
	// Use this for initialization
	void Start () 
	{
		// Each time this component starts, the ad setting goes back to zero.
		PlayerPrefs.SetInt ("TempUnityAdPlayerPref", 0);
	}
	
	// Update is called once per frame
	void Update () 
	{
	
	}
}
