/*
 * Keeps this object alive across scene loads and lets callers hide its wheel by deactivating it.
 */
using UnityEngine;

public class AsyncLevelLoadingAnim : MonoBehaviour {

	public GameObject wheel;
	// Use this for initialization
	void Awake () {
		DontDestroyOnLoad (gameObject);
	}
	
	void Start () {
	
	}
	public void showme(){
	}
	public void hideme(){
		
		
		wheel.SetActive (false);
	}
	void hidemeNow(){
		wheel.SetActive (false);
	}
}
