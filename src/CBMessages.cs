using UnityEngine;
using ChartboostSDK;

/// <summary>
/// Chartboost hook; showInterstitial shows nothing yet.
/// </summary>
public class CBMessages : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}

	public void showInterstitial(){
		
	}

	
}
