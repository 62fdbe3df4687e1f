/// <summary>
/// PlayerPrefs keys and scene names of the GameManager screens.
/// </summary>
public static class MyGamePrefs
{
	// The level the level selects store and GameController plays.
	public const string SelectedLevel = "Level";
	public const string TotalCoins = gameEnum.TotalScore;
	public const string Unlckd_Levels = gameEnum.LevelsUnlocked;
	// 1 arcade, 2 timer attack, 3 practice.
	public const string SelectedMode = "SelectedMode";
	// One-based bow number.
	public const string SelectedBow = "SelectedBow";

	// Stars won per level, indexed by level - 1.
	public static readonly string[] LevelStars = {
		"LevelStars1", "LevelStars2", "LevelStars3", "LevelStars4", "LevelStars5",
		"LevelStars6", "LevelStars7", "LevelStars8", "LevelStars9", "LevelStars10",
		"LevelStars11", "LevelStars12", "LevelStars13", "LevelStars14", "LevelStars15",
		"LevelStars16", "LevelStars17", "LevelStars18", "LevelStars19", "LevelStars20",
		"LevelStars21", "LevelStars22", "LevelStars23", "LevelStars24", "LevelStars25",
		"LevelStars26", "LevelStars27", "LevelStars28", "LevelStars29", "LevelStars30"
	};

	public const string Theme1Scene = "InGame";
	// This game has no practice or other theme scenes.
	public const string ThemePraciceScene = "Theme_Practice";
	public const string Theme2Scene = "Theme_2";
	public const string Theme3Scene = "Theme_3";
	public const string Theme4Scene = "Theme_4";
}
