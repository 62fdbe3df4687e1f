/// <summary>
/// What the menu opens once Play Games sign-in succeeds.
/// </summary>
public static class GameConfigs2015
{
	public static bool ShowAchievementsOnSignIn = false;
	public static bool ShowLeaderBoardsOnSignIn = false;
}
