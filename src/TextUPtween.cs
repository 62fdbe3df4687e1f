/*
 * When Is_Pos1 is set, plays a one-second pop-up on start: an elastic scale-in, a spin from -120
 * degrees, and a drift to a random x and a y of 200.
 */
using UnityEngine;

public class TextUPtween : MonoBehaviour {

	public bool Is_Pos1;
	public bool Is_Pos2;

	// Use this for initialization
	void Start () 
	{
		if(Is_Pos1 == true)
		{
			TextUp1Pos();
		}
	}
	
	void Update () 
	{
		
	}

	void TextUp1Pos()
	{

		iTween.ScaleTo(gameObject, iTween.Hash("x", 1, "y", 1, "time", 1, "delay", 0, "easetype", iTween.EaseType.easeOutElastic));
		iTween.RotateFrom(gameObject,  iTween.Hash("z", -120, "time", 1, "islocal", true, "delay", 0, "easetype", iTween.EaseType.easeOutElastic));
		iTween.MoveTo(gameObject, iTween.Hash("x", Random.Range(-50, 50), "y", 200, "time", 1, "islocal", true, "delay", 0.01, "easetype", iTween.EaseType.linear));



		// Destroys the object half a second after the one-second tweens end.
		Destroy(gameObject,1.5f);
	}




}
