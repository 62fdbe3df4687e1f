using UnityEngine;
using UnityEngine.Advertisements;
using System.Collections;

/// <summary>
/// The page the player has reached, for the ads.
/// </summary>
public enum ReachedPage
{
	InGame,
	LevelComplete,
	LevelFail
}

/// <summary>
/// What a watched rewarded video gives.
/// </summary>
public enum RewardType
{
	addtime,
	savechar,
	addarrows
}

/// <summary>
/// Ads through Unity Ads: an interstitial when a level completes or fails (none once no-ads is
/// bought), and the rewarded videos of the fail offers.
/// </summary>
public class AdsManager : MonoBehaviour
{
	public static AdsManager Instance;

	public float levelCompleteAdDelay;
	public float levelFailAdDelay;

	RewardType CurrentReward;

	void Awake()
	{
		Instance = this;
	}

	/// <summary>
	/// The page reached: the complete and fail pages show an interstitial, play shows none.
	/// </summary>
	public void SetStatus(ReachedPage page, int adNo)
	{
		if (page == ReachedPage.InGame)
		{
			return;
		}
		if (PlayerPrefs.GetString(gameConfigs.NoAdsDone) == "true")
		{
			return;
		}
		if (Advertisement.IsReady())
		{
			Advertisement.Show();
		}
	}

	public void SetStatusWithDelay(ReachedPage page, float delay, int adNo)
	{
		StartCoroutine(SetStatusAfter(page, delay, adNo));
	}

	IEnumerator SetStatusAfter(ReachedPage page, float delay, int adNo)
	{
		yield return new WaitForSeconds(delay);
		SetStatus(page, adNo);
	}

	/// <summary>
	/// Plays a rewarded video; only a video watched to the end gives the reward.
	/// </summary>
	public void ShowRewardedVideo(RewardType reward)
	{
		CurrentReward = reward;
		ShowOptions options = new ShowOptions();
		options.resultCallback = HandleShowResult;
		Advertisement.Show("rewardedVideo", options);
	}

	void HandleShowResult(ShowResult result)
	{
		if (result != ShowResult.Finished)
		{
			Debug.Log("Rewarded video " + result);
			return;
		}
		switch (CurrentReward)
		{
			case RewardType.addtime:
				Tween_LF.myScript.AfterAddingTime();
				break;
			case RewardType.savechar:
				Tween_LF.myScript.AfterSaveChar();
				break;
			case RewardType.addarrows:
				Tween_LF.myScript.AfterAddingArrows();
				break;
		}
	}
}
