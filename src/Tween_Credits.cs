/*
 * Opens and closes a panel and its close button over a dimmed backdrop. Packs_In activates the
 * backdrop, sets its AlphaScript target to 0.95 and fades it. It then spins the panel in from 180
 * degrees while scaling the panel and button to full size. Packs_Out fades the backdrop to zero
 * with IsNeedImageFalse set and shrinks both to nothing in a quarter second.
 */
using UnityEngine;

public class Tween_Credits : MonoBehaviour 
{

	public static Tween_Credits myScript;

	public GameObject Panel_Pack;
	public GameObject AlphaBG;
	public GameObject Btn_Close;

	public void Packs_In()
	{
		AlphaBG.gameObject.SetActive(true);
		AlphaBG.GetComponent<AlphaScript>().AlphaValue = 0.95f;
		AlphaBG.GetComponent<AlphaScript>().IsNeedImageFalse = false;
		AlphaBG.GetComponent<AlphaScript>().AlphFade();

		iTween.RotateFrom(Panel_Pack.gameObject, iTween.Hash("z", 180, "time", 0.5, "islocal", true, "delay", 0, "easetype", iTween.EaseType.easeInOutExpo));
		iTween.ScaleTo(Panel_Pack.gameObject, iTween.Hash("x", 1, "y", 1, "time", 0.25f, "delay", 0, "easetype", iTween.EaseType.linear));
		iTween.ScaleTo(Btn_Close.gameObject, iTween.Hash("x", 1, "y", 1, "time", 0.25f, "delay", 0f, "easetype", iTween.EaseType.easeOutElastic));
	}

	public void Packs_Out()
	{
		AlphaBG.GetComponent<AlphaScript>().AlphaValue = 0;
		AlphaBG.GetComponent<AlphaScript>().IsNeedImageFalse = true;
		AlphaBG.GetComponent<AlphaScript>().AlphFade();
	

		// RotateFrom spins from 180 degrees back to the current angle while the panel scales to
		// zero.
		iTween.RotateFrom(Panel_Pack.gameObject, iTween.Hash("z", 180, "time", 0.25, "islocal", true, "delay", 0, "easetype", iTween.EaseType.easeInOutExpo));
		iTween.ScaleTo(Panel_Pack.gameObject, iTween.Hash("x", 0, "y", 0, "time", 0.25f, "delay", 0, "easetype", iTween.EaseType.linear));
		iTween.ScaleTo(Btn_Close.gameObject, iTween.Hash("x", 0, "y", 0, "time", 0.25f, "delay", 0, "easetype", iTween.EaseType.easeOutElastic));
	}

}
