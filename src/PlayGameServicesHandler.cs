using UnityEngine;
using Prime31;

/// <summary>
/// Achievements and the leaderboard on Google Play Games. The ids are the game's Play Console ids,
/// set in the scene.
/// </summary>
public class PlayGameServicesHandler : MonoBehaviour
{
	public static PlayGameServicesHandler Instance;

	public string[] AchievementIds;
	public string LeaderBoardId;

	void Awake()
	{
		Instance = this;
	}

	public void UnlockAchievement(int achievementNo)
	{
		PlayGameServices.unlockAchievement(AchievementIds[achievementNo], true);
	}

	/// <summary>
	/// Posts the score to the given leaderboard, or to the game's leaderboard when it is null.
	/// </summary>
	public void PushScoreToLeaderBoard(int score, string leaderBoardId)
	{
		PlayGameServices.submitScore(leaderBoardId ?? LeaderBoardId, score);
	}
}
