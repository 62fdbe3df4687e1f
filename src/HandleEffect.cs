using UnityEngine;
using System.Collections;

public class HandleEffect : MonoBehaviour {
	// Use this for initialization
	void Start () {
		// Keeps the particle effect off for its first 0.2 s and enables it after.
		GetComponent<NcParticleSystem>().enabled=false;
		StartCoroutine("EnableEffect");
	}

	IEnumerator EnableEffect ()
	{
		yield return new WaitForSeconds(.2f);
		GetComponent<NcParticleSystem>().enabled=true;
	}
	


	// Update is called once per frame
	void Update () {
		
	}
}
