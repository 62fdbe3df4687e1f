/*
 * Cycles the colour of an Image and/or Text on this object through random colours, easing toward
 * each target for 0.2 seconds before picking the next.
 */
using UnityEngine;
using UnityEngine.UI;

public class ColorChange : MonoBehaviour 
{

	public static ColorChange myScript;

	public bool Is_Image;
	public bool Is_Text;

	float timeLeft;
	Color targetColor;

	void Awake()
	{
		myScript = this;
	}
		
	void Update ()
	{
		
		// Once less than a frame remains, snap to the target and pick a new one. Otherwise step by
		// deltaTime/timeLeft: 0.05/0.2 moves a quarter of the way.
		if (timeLeft <= Time.deltaTime)
		{
			if(Is_Image == true)
			{
				gameObject.GetComponent<Image>().color = targetColor;
			}
			if(Is_Text == true)
			{
				gameObject.GetComponent<Text>().color = targetColor;
			}
		
			targetColor = new Color(Random.value, Random.value, Random.value);
			timeLeft = 0.2f;
		}
		else
		{
			if(Is_Image == true)
			{
				gameObject.GetComponent<Image>().color = Color.Lerp(gameObject.GetComponent<Image>().color, targetColor, Time.deltaTime/timeLeft);
			}
			if(Is_Text == true)
			{
				gameObject.GetComponent<Text>().color = Color.Lerp(gameObject.GetComponent<Text>().color, targetColor, Time.deltaTime/timeLeft);
			}

			timeLeft -= Time.deltaTime;
		}
			
	}

}
