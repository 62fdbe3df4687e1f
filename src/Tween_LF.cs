/*
 * Runs the level-fail screen and its rewarded-video offers. LF_In plays the fail sound, sets the
 * game state to AtLF and hides all three offer panels. It then dims the backdrop to 0.8, animates
 * the buttons, panel and optional share image in, and notifies ads and analytics. Each Show_
 * method dims the backdrop to 0.5, pops in its offer panel and sets Is_HoldAtLF; the Hide_ methods
 * fade it out and clear the hold. The AddTime, SaveChar and AddArrows buttons request a rewarded
 * video. The After methods apply the reward, record in the three flags which kind of failure was
 * retried, and close the panel.
 */
using UnityEngine;

public class Tween_LF : MonoBehaviour
{
	public static Tween_LF myScript;

	public GameObject Btn_Home;
	public GameObject Btn_Mg;
	public GameObject Panel_LF;
	public GameObject Ttl_LF;
	public GameObject AlphaBG;
	public GameObject ShareImge;
	public GameObject Panel_ArrowVideo;
	public GameObject Panel_TimeVideo;
	public GameObject Panel_CharVideo;

	/// <summary>
	/// True while an offer panel is shown; every Hide_ and After method clears it.
	/// </summary>
	public bool Is_HoldAtLF;

	/// <summary>
	/// Each After method sets exactly one of these three flags; Start clears all three.
	/// </summary>
	public bool IsTimeFail;
	public bool IsCharFail;
	public bool IsArrowFail;

	void Awake()
	{
		myScript = this;
		Is_HoldAtLF = false;
	}


	void Start ()
	{
		IsTimeFail = false;
		IsCharFail = false;
		IsArrowFail = false;
	}

	void Update () 
	{
	}


	public void LF_In()
	{
		if(SoundsManager.myScript != null)
		{
			SoundsManager.myScript.StopAllSounds();
			SoundsManager.myScript.Sound_LF.GetComponent<AudioSource>().Play();
		}

		GameManager.myScript.GameStateAt = GameManager.GameState.AtLF;
		// Hiding every offer first resets the panels to zero scale and clears the hold. Each hide
		// also starts a fade to 0, whose AlphaScript settings the block below replaces with a 0.8
		// target.
		Hide_ArrowVidoe();
		Hide_TimeVideo();
		Hide_CharVideo();

		AlphaBG.gameObject.SetActive(true);
		AlphaBG.GetComponent<AlphaScript>().AlphaValue = 0.8f;
		AlphaBG.GetComponent<AlphaScript>().IsNeedImageFalse = false;
		AlphaBG.GetComponent<AlphaScript>().AlphFade();

		iTween.MoveTo(Btn_Home.gameObject, iTween.Hash("y", 93, "time", 0.5, "islocal", false, "delay", 0.55, "easetype", iTween.EaseType.easeInOutElastic));
		iTween.MoveTo(Btn_Mg.gameObject, iTween.Hash("y", 93, "time", 0.5, "islocal", false, "delay", 0.65, "easetype", iTween.EaseType.easeInOutElastic));

		iTween.ScaleTo(Panel_LF.gameObject, iTween.Hash("x", 1, "y", 1, "time", 1f, "delay", 0.5, "easetype", iTween.EaseType.easeOutElastic));
		iTween.ScaleTo(Ttl_LF.gameObject, iTween.Hash("x", 1, "y", 1, "time", 1f, "delay", 0.25, "easetype", iTween.EaseType.easeOutElastic));
		// ShareImge is optional and is skipped when unassigned.
		if(ShareImge != null)
		{
			iTween.ScaleTo(ShareImge.gameObject, iTween.Hash("x", 1, "y", 1, "time", 1f, "delay", 0.25, "easetype", iTween.EaseType.easeOutElastic));
		}
		Invoke("ShowAd", 1.85f);
		AdsManager.Instance.SetStatusWithDelay(ReachedPage.LevelFail, AdsManager.Instance.levelFailAdDelay, 0);
		GameAnalyticsSDK.GameAnalytics.NewProgressionEvent(GameAnalyticsSDK.GAProgressionStatus.Fail, "Completed");
	}

	void ShowAd()
	{

	}

	public void AfterAddingTime()
	{
		IsTimeFail = true;
		IsCharFail = false;
		IsArrowFail = false;

		// Switches the backdrop off at once instead of fading it, so play resumes with no dim
		// layer.
		AlphaBG.gameObject.SetActive(false);
		AlphaBG.GetComponent<AlphaScript>().AlphaValue = 0;

		// Grants 15 seconds on the timer.
		TimerScript.myScript.TimerTimeInSec = 15f;

		iTween.ScaleTo(Panel_TimeVideo.gameObject, iTween.Hash("x", 0, "y", 0, "time", 0.2f, "delay", 0, "easetype", iTween.EaseType.easeOutElastic));
		Is_HoldAtLF = false;
		// Returns the game state from AtLF to in-game.
		GameManager.myScript.GameStateAt = GameManager.GameState.AtInGame;

	}

	public void AfterSaveChar()
	{
		IsTimeFail = false;
		IsCharFail = true;
		IsArrowFail = false;
		AlphaBG.gameObject.SetActive(false);
		AlphaBG.GetComponent<AlphaScript>().AlphaValue = 0;
		iTween.ScaleTo(Panel_CharVideo.gameObject, iTween.Hash("x", 0, "y", 0, "time", 0.2f, "delay", 0, "easetype", iTween.EaseType.easeOutElastic));
		Is_HoldAtLF = false;
	}

	public void AfterAddingArrows()
	{
		IsTimeFail = false;
		IsCharFail = false;
		IsArrowFail = true;

		AlphaBG.gameObject.SetActive(false);
		AlphaBG.GetComponent<AlphaScript>().AlphaValue = 0;
		iTween.ScaleTo(Panel_ArrowVideo.gameObject, iTween.Hash("x", 0, "y", 0, "time", 0.2f, "delay", 0, "easetype", iTween.EaseType.easeOutElastic));
		// The arrow refill itself is left to GameManager.ResetGame_Arrows.
		GameManager.myScript.ResetGame_Arrows();
		Is_HoldAtLF = false;
	}

	public void AddTime()
	{
		// Only requests the video with the matching RewardType; no panel or flag changes here.
		AdsManager.Instance.ShowRewardedVideo(RewardType.addtime);
	}

	public void SaveChar()
	{
		AdsManager.Instance.ShowRewardedVideo(RewardType.savechar);
	}

	public void AddArrows()
	{
		AdsManager.Instance.ShowRewardedVideo(RewardType.addarrows);
	}


	public void Show_ArrowVidoe()
	{
		AlphaBG.gameObject.SetActive(true);
		AlphaBG.GetComponent<AlphaScript>().AlphaValue = 0.5f;
		AlphaBG.GetComponent<AlphaScript>().IsNeedImageFalse = false;
		AlphaBG.GetComponent<AlphaScript>().AlphFade();
		// Each Show_ method reports another fail event and ad status, so showing an offer after
		// LF_In repeats both.
		iTween.ScaleTo(Panel_ArrowVideo.gameObject, iTween.Hash("x", 1, "y", 1, "time", 1f, "delay", 0, "easetype", iTween.EaseType.easeOutElastic));
		Is_HoldAtLF = true;
		AdsManager.Instance.SetStatusWithDelay(ReachedPage.LevelFail, AdsManager.Instance.levelFailAdDelay, 0);
		GameAnalyticsSDK.GameAnalytics.NewProgressionEvent(GameAnalyticsSDK.GAProgressionStatus.Fail, "Completed");
	}

	public void Hide_ArrowVidoe()
	{
		// Hide_ keeps the backdrop active and fades it to 0 with IsNeedImageFalse set, while the
		// After methods switch it off at once.
		AlphaBG.gameObject.SetActive(true);
		AlphaBG.GetComponent<AlphaScript>().AlphaValue = 0;
		AlphaBG.GetComponent<AlphaScript>().IsNeedImageFalse = true;
		AlphaBG.GetComponent<AlphaScript>().AlphFade();
		iTween.ScaleTo(Panel_ArrowVideo.gameObject, iTween.Hash("x", 0, "y", 0, "time", 0.2f, "delay", 0, "easetype", iTween.EaseType.easeOutElastic));
		Is_HoldAtLF = false;
	}

	public void Show_TimeVideo()
	{
		AlphaBG.gameObject.SetActive(true);
		AlphaBG.GetComponent<AlphaScript>().AlphaValue = 0.5f;
		AlphaBG.GetComponent<AlphaScript>().IsNeedImageFalse = false;
		AlphaBG.GetComponent<AlphaScript>().AlphFade();
		iTween.ScaleTo(Panel_TimeVideo.gameObject, iTween.Hash("x", 1, "y", 1, "time", 1f, "delay", 0, "easetype", iTween.EaseType.easeOutElastic));
		Is_HoldAtLF = true;
		AdsManager.Instance.SetStatusWithDelay(ReachedPage.LevelFail, AdsManager.Instance.levelFailAdDelay, 0);
		GameAnalyticsSDK.GameAnalytics.NewProgressionEvent(GameAnalyticsSDK.GAProgressionStatus.Fail, "Completed");
	}

	public void Hide_TimeVideo()
	{
		AlphaBG.gameObject.SetActive(true);
		AlphaBG.GetComponent<AlphaScript>().AlphaValue = 0;
		AlphaBG.GetComponent<AlphaScript>().IsNeedImageFalse = true;
		AlphaBG.GetComponent<AlphaScript>().AlphFade();
		iTween.ScaleTo(Panel_TimeVideo.gameObject, iTween.Hash("x", 0, "y", 0, "time", 0.2f, "delay", 0, "easetype", iTween.EaseType.easeOutElastic));
		Is_HoldAtLF = false;
	}

	public void Show_CharVideo()
	{
		AlphaBG.gameObject.SetActive(true);
		AlphaBG.GetComponent<AlphaScript>().AlphaValue = 0.5f;
		AlphaBG.GetComponent<AlphaScript>().IsNeedImageFalse = false;
		AlphaBG.GetComponent<AlphaScript>().AlphFade();
		iTween.ScaleTo(Panel_CharVideo.gameObject, iTween.Hash("x", 1, "y", 1, "time", 1f, "delay", 0, "easetype", iTween.EaseType.easeOutElastic));
		Is_HoldAtLF = true;
		AdsManager.Instance.SetStatusWithDelay(ReachedPage.LevelFail, AdsManager.Instance.levelFailAdDelay, 0);
		GameAnalyticsSDK.GameAnalytics.NewProgressionEvent(GameAnalyticsSDK.GAProgressionStatus.Fail, "Completed");
	}

	public void Hide_CharVideo()
	{
		AlphaBG.gameObject.SetActive(true);
		AlphaBG.GetComponent<AlphaScript>().AlphaValue = 0;
		AlphaBG.GetComponent<AlphaScript>().IsNeedImageFalse = true;
		AlphaBG.GetComponent<AlphaScript>().AlphFade();
		iTween.ScaleTo(Panel_CharVideo.gameObject, iTween.Hash("x", 0, "y", 0, "time", 0.2f, "delay", 0, "easetype", iTween.EaseType.easeOutElastic));

		Is_HoldAtLF = false;
	}
}
