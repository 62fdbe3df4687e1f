using Prime31;

/// <summary>
/// Opens the Play Games achievements and leaderboards.
/// </summary>
public static class GSConfig
{
	public static void ShowAchievements()
	{
		PlayGameServices.showAchievements();
	}

	public static void ShowLeaderBoard()
	{
		PlayGameServices.showLeaderboards();
	}
}
