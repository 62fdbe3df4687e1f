// Level complete (GameManager.CheckLevelComplete, GameWin) and level fail (LevelFail, Tween_LF, LevelFailed).
using UnityEngine;
using Xunit;

public class LevelEndTests
{
	/// <summary>
	/// Sets the arcade unlocked count and the starting total score.
	/// </summary>
	static void Prefs(int unlocked, int total)
	{
		PlayerPrefs.SetInt(gameEnum.LevelsUnlocked, unlocked);
		PlayerPrefs.SetInt("TotalScore", total);
	}

	[Fact]
	public void TheLastAppleStoresTheScoreAddsItUnlocksAndGoesHome()
	{
		PlayTests.Play(1, prefs: () => Prefs(1, 100));
		// Two aimed shots, 3 s apart, clear level 1. The stored score is 875, the total becomes
		// 100 + 875 = 975, and the unlocked count goes from 1 to 2.
		Game.Do(PlayTests.Aim("880 340") + "\nwait 3\n" + PlayTests.Aim("320 460") + "\nwait 3.5");
		Assert.Equal("levelcomplete", Application.loadedLevelName);
		Assert.Equal(875, PlayerPrefs.GetInt("Score"));
		Assert.Equal(975, PlayerPrefs.GetInt("TotalScore"));
		Assert.Equal(2, PlayerPrefs.GetInt(gameEnum.LevelsUnlocked));
		// The click leads through the Loading scene to MenuPage.
		Game.Do("wait 1\nclick 446 369\nwait 1");
		Assert.True(Game.Logged("Loaded scene: Loading"));
		Assert.Equal("MenuPage", Application.loadedLevelName);
	}

	/// <summary>
	/// Rows: the highest level in arcade unlocks one more. A lower level changes nothing. Classic
	/// mode changes nothing. Timer mode raises only the time-attack counter, from 4 to 5.
	/// </summary>
	[Theory]
	[InlineData(3, 3, false, false, 4)]
	[InlineData(2, 3, false, false, 3)]
	[InlineData(3, 3, true, false, 3)]
	[InlineData(4, 4, false, true, 5)]
	public void OnlyTheHighestLevelOutsideClassicUnlocksOneMoreInItsMode(int level, int unlocked, bool classic, bool timer, int after)
	{
		MenuPage.classicMode = classic;
		MenuPage.timerModeBool = timer;
		// Both counters start at the same value, so the second assertion can show that the other
		// mode's counter stayed put.
		Game.Start("levelcomplete", () => { Prefs(unlocked, 0); PlayerPrefs.SetInt(gameEnum.TMLvlUnlocked, unlocked); PlayerPrefs.SetInt("Level", level); });
		Assert.Equal(after, PlayerPrefs.GetInt(timer ? gameEnum.TMLvlUnlocked : gameEnum.LevelsUnlocked));
		Assert.Equal(unlocked, PlayerPrefs.GetInt(timer ? gameEnum.LevelsUnlocked : gameEnum.TMLvlUnlocked));
	}

	[Fact]
	public void StatusChecksGoalCompletesASurvivalLevel()
	{
		PlayTests.Play(4, timer: true);
		// The survival level is still running at 49 s and has completed by 53.5 s.
		Game.Do("wait 49");
		Assert.Equal("InGame", Application.loadedLevelName);
		Game.Do("wait 4.5");
		Assert.Equal("levelcomplete", Application.loadedLevelName);
	}

	[Fact]
	public void TheLastArrowOnTheLastAppleCompletesInsteadOfFailing()
	{
		PlayTests.Play(1);
		// The fail text is cleared first, so the Null check at the end shows no fail text was
		// written.
		LevelFailed.levelFailText = null;
		Game.Do(PlayTests.Aim("600 800") + "\nwait 3\n" + PlayTests.Shot + "\nwait 3\n" + PlayTests.Aim("600 0") + "\nwait 6");
		Assert.Equal("levelcomplete", Application.loadedLevelName);
		Assert.False(Game.Logged("progression Fail"));
		Assert.Null(LevelFailed.levelFailText);
	}

	[Theory]
	[InlineData(false, "arrow")]
	[InlineData(true, "")]
	public void RunningOutFailsOnceWithTheReason(bool timer, string reason)
	{
		// One miss is an aimed shot followed by 3 s of waiting.
		string miss = PlayTests.Aim("1200 400") + "\nwait 3\n";
		PlayTests.Play(1, timer);
		// Timer mode waits out the clock. The other mode fires three misses and then waits 3 s.
		Game.Do(timer ? "wait 33" : miss + miss + miss + "wait 3");
		Assert.True(GameManager.levelFailed);
		// With the empty reason, Contains only requires the fail text to be non-null.
		Assert.Contains(reason, LevelFailed.levelFailText);
		Assert.Contains("text=\"" + LevelFailed.showText + "\"", Game.Show("Text_FailReason"));
		Assert.Contains("scale=(1, 1, 1)", Game.Show("Panel_LF"));
		// Assert.Single requires exactly one "progression Fail" line, so the fail is reported
		// once.
		Assert.Single(Game.Log.FindAll(l => l.Contains("progression Fail")));
		Game.Do("wait 3");
		// The character's Show output is snapshotted and compared 1.3 s later, so it must not
		// change after the fail.
		string character = Game.Show("Char");
		Game.Do("wait 1.3");
		Assert.Equal(character, Game.Show("Char"));
	}

	[Fact]
	public void HittingTheCharacterDropsTheApplesShowsTheDummysArrowLateAndFails()
	{
		PlayTests.Play(2);
		GameObject dummy = Shell.Find("dummychar"), arrow = Shell.Find("dummyarrow");
		Game.Do(PlayTests.Aim("600 270"));
		// The loop polls for at most 1.2 s until the dummy character is active.
		for (int i = 0; i < 120 && !dummy.activeSelf; i++)
			Game.Do("wait 0.01");
		Game.Do("wait 1");
		// At this point the character is gone, apple1 hangs under appleHold, the level-fail clip
		// is set and the background sound is stopped, yet levelFailed is still false.
		Assert.Contains("no object", Game.Show("Char"));
		Transform apple = GameObject.Find("apple1").transform;
		Assert.Equal("appleHold", apple.parent.name);
		Assert.Contains("audio=levelfail", Game.Show("soundclipps"));
		Assert.Contains("stopped", Game.Show("soundbg"));
		Assert.False(GameManager.levelFailed);
		// The dummy's arrow stays hidden at 1.3 s, appears within the next 0.2 s, and by then the
		// apple has dropped below y = 0.8.
		Game.Do("wait 1.3");
		Assert.False(arrow.activeSelf);
		Assert.True(apple.position.y < 0.8f);
		Game.Do("wait 0.2");
		Assert.True(arrow.activeSelf);
		Assert.Equal(0.4f, dummy.GetComponent<Animator>().speed);
		Game.Do("wait 1.5");
		// The fail flag and its text come 1.5 s later.
		Assert.True(GameManager.levelFailed);
		Assert.Equal("You need to be accurate while shooting the target.", LevelFailed.levelFailText);
		Assert.Contains("scale=(1, 1, 1)", Game.Show("Panel_LF"));
	}
}
