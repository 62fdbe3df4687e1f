/*
 * Places the camera at one of two low start points and eases it diagonally upward. A counter kept
 * in PlayerPrefs cycles 1 to 4 across scene starts, so the side alternates.
 */
using UnityEngine;

public class RandomCameraPos : MonoBehaviour
{
	private bool first;

	private bool second;

	private bool third;

	private bool fourth;

	private int ran;

	private void Start()
	{
		// A missing key reads as 0, so the first run uses 1, and after 4 the counter goes back to
		// 1.
		ran = PlayerPrefs.GetInt("ran");
		if (PlayerPrefs.GetInt("ran") == 4)
		{
			ran = 1;
			PlayerPrefs.SetInt("ran", ran);
		}
		else
		{
			ran++;
			PlayerPrefs.SetInt("ran", ran);
		}
		if (ran == 1 || ran == 3)
		{
			transform.localPosition = new Vector3(-0.5f, -0.5f, -3f);
			first = true;
			third = false;
		}
		else if (ran == 2 || ran == 4)
		{
			transform.localPosition = new Vector3(0.5f, -0.5f, -3f);
			third = true;
			first = false;
		}
	}

	private void Update()
	{
		if (first)
		{
			// Lerp with deltaTime * 1.5 covers a share of the remaining distance each frame, so
			// the camera slows as it nears the target.
			transform.localPosition = Vector3.Lerp(transform.localPosition, new Vector3(0.5f, 0.5f, -3f), Time.deltaTime * 1.5f);
		}
		if (third)
		{
			transform.localPosition = Vector3.Lerp(transform.localPosition, new Vector3(-0.5f, 0.5f, -3f), Time.deltaTime * 1.5f);
		}
	}
}
