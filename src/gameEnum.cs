/// <summary>
/// PlayerPrefs keys shared by the menu, store, level select and bow screens.
/// </summary>
public static class gameEnum
{
	public const string TotalScore = "TotalScore";

	// BowSelectionNew reads bow n's unlock flag from "Bow" + n + "Lock111111".
	public const string Bow1UnLocked = "Bow1Lock111111";
	public const string Bow2UnLocked = "Bow2Lock111111";
	public const string Bow3UnLocked = "Bow3Lock111111";
	public const string Bow4UnLocked = "Bow4Lock111111";
	public const string Bow5UnLocked = "Bow5Lock111111";

	// Arcade levels unlocked, the count SelectLevel reads.
	public const string LevelsUnlocked = "archerylocks";
	// Time-attack levels unlocked, the count SelectLevelTimeMode reads.
	public const string TMLvlUnlocked = "TMLvlUnlocked";
}
