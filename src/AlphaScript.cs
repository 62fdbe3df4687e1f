using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The dimming backdrop behind popups: AlphFade fades its Image to AlphaValue over about 0.3 s.
/// With IsNeedImageFalse the Image turns off once it has faded to 0.
/// </summary>
public class AlphaScript : MonoBehaviour
{
	public float AlphaValue;
	public bool IsNeedImageFalse;

	const float FadeTime = 0.3f;
	bool Is_Fading;

	public void AlphFade()
	{
		GetComponent<Image>().enabled = true;
		Is_Fading = true;
	}

	void Update()
	{
		if (!Is_Fading)
		{
			return;
		}
		Image im = GetComponent<Image>();
		Color c = im.color;
		float step = Time.deltaTime / FadeTime;
		if (c.a < AlphaValue)
		{
			c.a = (c.a + step > AlphaValue) ? AlphaValue : c.a + step;
		}
		else
		{
			c.a = (c.a - step < AlphaValue) ? AlphaValue : c.a - step;
		}
		im.color = c;
		if (c.a == AlphaValue)
		{
			Is_Fading = false;
			if (IsNeedImageFalse && AlphaValue <= 0)
			{
				im.enabled = false;
			}
		}
	}
}
