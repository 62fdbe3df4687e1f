/*
 * Starts on the main camera; each left click swaps it with the object named "Camera".
 */
using UnityEngine;

public class testing : MonoBehaviour {
	Camera cam2, cam1;
	bool tst = false;
	void Start () {
		cam2 = GameObject.Find ("Camera").GetComponent<Camera>();
		cam1 = Camera.main;
		cam2.enabled = tst;
		Camera.main.enabled = !tst;

	
	}
	
	void Update () {
		if (Input.GetMouseButtonDown (0)) {
			cam2.enabled = !tst;
			cam1.enabled = tst;
			tst = !tst;
				}
	
	}
}
