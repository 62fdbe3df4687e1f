/*
 * Sets the orthographic size from the aspect ratio so the visible width stays fixed.
 */
using UnityEngine;

public class changeCamSize : MonoBehaviour
{
	private void Start()
	{
		Debug.Log("----aspect ratio::" + (float)Screen.width / (float)Screen.height);
		// Width = 2 × size × aspect = 6.615; at 16:9 the size is about 1.86.
		gameObject.GetComponent<Camera>().orthographicSize = 3.3075f / ((float)Screen.width / (float)Screen.height);
	}

	private void Update()
	{
	}
}
