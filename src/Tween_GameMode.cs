/*
 * Shows and hides a game-mode panel over a dimmed backdrop, with a staggered pop-in of its pack
 * entries. GameMode_In plays the button and pop sounds when a SoundsManager exists and fades the
 * backdrop to 0.95. It then scales up the panel, each pack, and finally the close button.
 * GameMode_Out reverses this in a quarter second. The active flag records which state was last
 * requested.
 */
using UnityEngine;

public class Tween_GameMode : MonoBehaviour
{
	public static Tween_GameMode myScript;

	public GameObject Panel_Pack;
	public GameObject AlphaBG;
	public GameObject Btn_Close;

	public GameObject[] Packs;

	bool active;

	void Awake()
	{
		myScript = this;
	}

	// Use this for initialization
	void Start () 
	{
	}

	// Update is called once per frame
	void Update () 
	{
		if(Input.GetKeyDown(KeyCode.Escape))
		{
		}
	}

	public void GameMode_In()
	{
		// Sounds are skipped, rather than throwing, when no SoundsManager instance is present.
		if(SoundsManager.myScript)
		{
			SoundsManager.myScript.Sound_Button.GetComponent<AudioSource>().Play();
		}

		active = true;

		if(SoundsManager.myScript)
		{
			SoundsManager.myScript.ModPop.GetComponent<AudioSource>().Play();
		}

		AlphaBG.gameObject.SetActive(true);
		AlphaBG.GetComponent<AlphaScript>().AlphaValue = 0.95f;
		AlphaBG.GetComponent<AlphaScript>().IsNeedImageFalse = false;
		AlphaBG.GetComponent<AlphaScript>().AlphFade();

		iTween.ScaleTo(Panel_Pack.gameObject, iTween.Hash("x", 1, "y", 1, "time", 0.5f, "delay", 0, "easetype", iTween.EaseType.easeOutSine));

 
		for (int i = 0; i < Packs.Length; i++)
		{
			// The first pack starts at 0.55 s, and each later one 0.2 s after the previous: index
			// 3 begins at 0.55 + 3/5 = 1.15 s. i/5f is float division, so the integer index is not
			// truncated.
			iTween.ScaleTo(Packs[i].gameObject, iTween.Hash("x", 1, "y", 1, "time", 1f, "delay", (0.55 + i/5f ), "easetype", iTween.EaseType.easeOutElastic));
		}

		// The close button starts at 1 s, so with four or more packs it appears before the fourth
		// one.
		iTween.ScaleTo(Btn_Close.gameObject, iTween.Hash("x", 1, "y", 1, "time", 0.5f, "delay", 1f, "easetype", iTween.EaseType.easeOutElastic));
	}

	public void GameMode_Out()
	{
		active = false;
		
		if(SoundsManager.myScript != null)
		{
			SoundsManager.myScript.Sound_Button.GetComponent<AudioSource>().Play();
		}

		AlphaBG.GetComponent<AlphaScript>().AlphaValue = 0;
		AlphaBG.GetComponent<AlphaScript>().IsNeedImageFalse = true;
		AlphaBG.GetComponent<AlphaScript>().AlphFade();
	
		iTween.RotateFrom(Panel_Pack.gameObject, iTween.Hash("z", 180, "time", 0.25, "islocal", true, "delay", 0, "easetype", iTween.EaseType.easeInOutExpo));
		iTween.ScaleTo(Panel_Pack.gameObject, iTween.Hash("x", 0, "y", 0, "time", 0.25f, "delay", 0, "easetype", iTween.EaseType.linear));

		for (int i = 0; i < Packs.Length; i++)
		{
			// All packs shrink together, with no stagger.
			iTween.ScaleTo(Packs[i].gameObject, iTween.Hash("x", 0, "y", 0, "time", 0.25f, "delay", 0f, "easetype", iTween.EaseType.easeOutElastic));
		}
		iTween.ScaleTo(Btn_Close.gameObject, iTween.Hash("x", 0, "y", 0, "time", 0.25f, "delay", 0, "easetype", iTween.EaseType.easeOutElastic));
	}
}
