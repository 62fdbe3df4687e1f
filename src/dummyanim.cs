/*
 * Hides the arrow for 2.4 seconds, then shows it and slows this object's Animator to 0.4 speed.
 */
using UnityEngine;
using System.Collections;

public class dummyanim : MonoBehaviour {
	public Camera dummycam;
	public GameObject arrow;
	// Use this for initialization
	IEnumerator Start () {
		arrow.gameObject.SetActive(false);
		yield return new WaitForSeconds(2.4f);
		arrow.gameObject.SetActive(true);
		GetComponent<Animator>().speed = 0.4f;
		yield return new WaitForSeconds(1f);
	}
	void Update () {
	
	}
}
