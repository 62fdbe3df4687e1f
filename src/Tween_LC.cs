/*
 * Runs the level-complete screen. LC_In fades in the backdrop, slides the buttons to y 90 in a
 * staggered order, and pops in the panel and title. It shows the level's coin score and adds it to
 * the stored coin total. It then awards stars, schedules sounds, and reports completion to ads,
 * analytics and achievements. The star count depends on whether every arrow used hit a target.
 * Invoke times the star sounds so they play one after another.
 */
using UnityEngine;
using UnityEngine.UI;

public class Tween_LC : MonoBehaviour 
{

	public static Tween_LC myScript;

	public GameObject Btn_Retry;
	public GameObject Btn_Home;
	public GameObject Btn_Mg;
	public GameObject Panel_LF;
	public GameObject Ttl_LF;
	public GameObject Btn_Share;
	public GameObject Btn_Like;
	public GameObject Btn_Video;
	public GameObject AlphaBG;

	public Text Text_LevelScore;

	public Image[] im_Stars;

	void Awake()
	{
		myScript = this;
	}

	void Start ()
	{
		
	
	}

	void Update () 
	{
	}
		
	public void LC_In()
	{
		AlphaBG.gameObject.SetActive(true);
		AlphaBG.GetComponent<AlphaScript>().AlphaValue = 0.9f;
		AlphaBG.GetComponent<AlphaScript>().IsNeedImageFalse = false;
		AlphaBG.GetComponent<AlphaScript>().AlphFade();

		// With islocal false the move is in world space, so y 90 is a world position.
		iTween.MoveTo(Btn_Home.gameObject, iTween.Hash("y", 90, "time", 0.5, "islocal", false, "delay", 0.65, "easetype", iTween.EaseType.easeInOutElastic));
		iTween.MoveTo(Btn_Mg.gameObject, iTween.Hash("y", 90, "time", 0.5, "islocal", false, "delay", 0.65, "easetype", iTween.EaseType.easeInOutElastic));
		iTween.MoveTo(Btn_Retry.gameObject, iTween.Hash("y", 90, "time", 0.5, "islocal", false, "delay", 0.55, "easetype", iTween.EaseType.easeInOutElastic));
		iTween.MoveTo(Btn_Share.gameObject, iTween.Hash("y", 90, "time", 0.5, "islocal", false, "delay", 0.75, "easetype", iTween.EaseType.easeInOutElastic));
		iTween.MoveTo(Btn_Like.gameObject, iTween.Hash("y", 90, "time", 0.5, "islocal", false, "delay", 0.75, "easetype", iTween.EaseType.easeInOutElastic));
		iTween.ScaleTo(Btn_Video.gameObject, iTween.Hash("x", 1.4f, "y", 1.4f, "time", 0.5, "islocal", false, "delay", 0.85, "easetype", iTween.EaseType.easeInOutElastic));


		iTween.ScaleTo(Panel_LF.gameObject, iTween.Hash("x", 1, "y", 1, "time", 1f, "delay", 0.5, "easetype", iTween.EaseType.easeOutElastic));
		iTween.ScaleTo(Ttl_LF.gameObject, iTween.Hash("x", 1, "y", 1, "time", 1f, "delay", 0.25, "easetype", iTween.EaseType.easeOutElastic));
	
		// SelectedLevel is 1-based, hence the -1 when indexing the per-level arrays: level 1 reads
		// index 0.
		Text_LevelScore.text = "Coins : " + LevelManager.myScript._iLevelScore[LevelManager.myScript.SelectedLevel-1];

		// Adds the level score to the saved coin total every time this runs. PlayerPrefs.GetInt
		// returns 0 for an absent key, so the first level starts from zero.
		PlayerPrefs.SetInt(MyGamePrefs.TotalCoins, PlayerPrefs.GetInt(MyGamePrefs.TotalCoins) + LevelManager.myScript._iLevelScore[LevelManager.myScript.SelectedLevel-1]);

		Check_Stars();
		Invoke("ShowAd", 1.85f);
		AdsManager.Instance.SetStatusWithDelay(ReachedPage.LevelComplete, AdsManager.Instance.levelCompleteAdDelay, 0);
		GameAnalyticsSDK.GameAnalytics.NewProgressionEvent(GameAnalyticsSDK.GAProgressionStatus.Complete, "Completed");
		CheckAch();
	}

	/// <summary>
	/// Unlocks achievements 0 to 4 when the unlocked-level count is above 1, 2, 4, 6 and 8. For
	/// example, 5 unlocked levels unlocks 0, 1 and 2. It then posts the unlocked count to the
	/// leaderboard. Achievements already earned are requested again on every call.
	/// </summary>
	void CheckAch()
	{
		if(PlayerPrefs.GetInt(MyGamePrefs.Unlckd_Levels) > 1)
		{
			PlayGameServicesHandler.Instance.UnlockAchievement(0);
		}
		if(PlayerPrefs.GetInt(MyGamePrefs.Unlckd_Levels) > 2)
		{
			PlayGameServicesHandler.Instance.UnlockAchievement(1);
		}
		if(PlayerPrefs.GetInt(MyGamePrefs.Unlckd_Levels) > 4)
		{
			PlayGameServicesHandler.Instance.UnlockAchievement(2);
		}
		if(PlayerPrefs.GetInt(MyGamePrefs.Unlckd_Levels) > 6)
		{
			PlayGameServicesHandler.Instance.UnlockAchievement(3);
		}
		if(PlayerPrefs.GetInt(MyGamePrefs.Unlckd_Levels) > 8)
		{
			PlayGameServicesHandler.Instance.UnlockAchievement(4);
		}

		PlayGameServicesHandler.Instance.PushScoreToLeaderBoard(PlayerPrefs.GetInt(MyGamePrefs.Unlckd_Levels), null);
	}

	void ShowAd()
	{
	}

	/// <summary>
	/// Three stars when the target count equals the arrows used, which is the level's arrows minus
	/// those left. With 5 targets, 8 arrows and 3 left, 8 - 3 = 5, a perfect game. Otherwise two
	/// stars; no branch gives fewer.
	/// </summary>
	void Check_Stars()
	{
		if(LevelManager.myScript.LevelTargetsCount[LevelManager.myScript.SelectedLevel-1] == LevelManager.myScript.LevelArrowCount[LevelManager.myScript.SelectedLevel-1] - LevelManager.myScript.CurrentArrowCount)
		{
			Debug.Log("----Perfect Game Got 3 Stars");

		
				iTween.ScaleTo(im_Stars[0].gameObject, iTween.Hash("x", 1, "y", 1, "time", 0.8f, "delay", 1f, "easetype", iTween.EaseType.easeOutElastic));
				iTween.ScaleTo(im_Stars[1].gameObject, iTween.Hash("x", 1, "y", 1, "time", 0.8f, "delay", 1f + 0.25, "easetype", iTween.EaseType.easeOutElastic));
				iTween.ScaleTo(im_Stars[2].gameObject, iTween.Hash("x", 1, "y", 1, "time", 0.8f, "delay", 1f + 0.5, "easetype", iTween.EaseType.easeOutElastic));

				// The sounds match the star tween delays of 1, 1.25 and 1.5 s, followed by the
				// completion sound.
				Invoke("Star1Sound", 1f);
				Invoke("Star2Sound", 1.25f);
				Invoke("Star3Sound", 1.5f);
				Invoke("LcSound", 1.8f);

			// The stars key is chosen by the SelectedLevel pref rather than by LevelManager's
			// level. The test passes for any stored value up to 3, so 3 is written.
			if(PlayerPrefs.GetInt(MyGamePrefs.LevelStars[PlayerPrefs.GetInt(MyGamePrefs.SelectedLevel) - 1]) <= 3)
			{
				PlayerPrefs.SetInt(MyGamePrefs.LevelStars[PlayerPrefs.GetInt(MyGamePrefs.SelectedLevel) - 1], 3);
			}
		}
		else
		{
			Debug.Log("----Got 2 Stars");
				iTween.ScaleTo(im_Stars[0].gameObject, iTween.Hash("x", 1, "y", 1, "time", 0.8f, "delay", 1f, "easetype", iTween.EaseType.easeOutElastic));
				iTween.ScaleTo(im_Stars[1].gameObject, iTween.Hash("x", 1, "y", 1, "time", 0.8f, "delay", 1f + 0.25f, "easetype", iTween.EaseType.easeOutElastic));
				// A stored three stays.
				if(PlayerPrefs.GetInt(MyGamePrefs.LevelStars[PlayerPrefs.GetInt(MyGamePrefs.SelectedLevel) - 1]) <= 2)
				{
					PlayerPrefs.SetInt(MyGamePrefs.LevelStars[PlayerPrefs.GetInt(MyGamePrefs.SelectedLevel) - 1], 2);
				}

				Invoke("Star1Sound", 1f);
				Invoke("Star2Sound", 1.25f);
				Invoke("LcSound", 1.5f);
		}
	}

	void Star1Sound()
	{
		if(SoundsManager.myScript != null)
		{
			// Calls StopAllSounds before each play. The whole step is skipped when there is no
			// SoundsManager.
			SoundsManager.myScript.StopAllSounds();
			SoundsManager.myScript.Star1Sound.GetComponent<AudioSource>().Play();
		}
	}

	void Star2Sound()
	{
		if(SoundsManager.myScript != null)
		{
			SoundsManager.myScript.StopAllSounds();
			SoundsManager.myScript.Star2Sound.GetComponent<AudioSource>().Play();
		}
	}

	void Star3Sound()
	{
		if(SoundsManager.myScript != null)
		{
			SoundsManager.myScript.StopAllSounds();
			SoundsManager.myScript.Star3Sound.GetComponent<AudioSource>().Play();
		}
	}

	void LcSound()
	{
		if(SoundsManager.myScript != null)
		{
			SoundsManager.myScript.StopAllSounds();
			SoundsManager.myScript.Sound_LC.GetComponent<AudioSource>().Play();
		}
	}

}
