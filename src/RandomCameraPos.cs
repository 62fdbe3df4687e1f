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
		// Counter persists across runs, cycling 1,2,3,4,1; an unset value (0) becomes 1.
		this.ran = PlayerPrefs.GetInt("ran");
		if (PlayerPrefs.GetInt("ran") == 4)
		{
			this.ran = 1;
			PlayerPrefs.SetInt("ran", this.ran);
		}
		else
		{
			this.ran++;
			PlayerPrefs.SetInt("ran", this.ran);
		}
		// Odd runs start lower left and drift upper right; even runs mirror this.
		if (this.ran == 1 || this.ran == 3)
		{
			base.transform.localPosition = new Vector3(-0.5f, -0.5f, -3f);
			this.first = true;
			this.third = false;
		}
		else if (this.ran == 2 || this.ran == 4)
		{
			base.transform.localPosition = new Vector3(0.5f, -0.5f, -3f);
			this.third = true;
			this.first = false;
		}
	}

	private void Update()
	{
		if (this.first)
		{
			// Eases toward the target without arriving; at 60 fps each frame closes 2.5% of the
			// gap.
			base.transform.localPosition = Vector3.Lerp(base.transform.localPosition, new Vector3(0.5f, 0.5f, -3f), Time.deltaTime * 1.5f);
		}
		if (this.third)
		{
			base.transform.localPosition = Vector3.Lerp(base.transform.localPosition, new Vector3(-0.5f, 0.5f, -3f), Time.deltaTime * 1.5f);
		}
	}
}
