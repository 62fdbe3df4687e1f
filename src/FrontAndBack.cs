using UnityEngine;

public class FrontAndBack : MonoBehaviour {

	public GameObject frontLimit,BackLimit;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// Snaps to frontLimit every frame; BackLimit is not read here.
		transform.position=frontLimit.transform.position;


	}
}
