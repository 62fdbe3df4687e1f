// GameManager's mode flow in InGame; nothing in src counts Target_Shooted or Arrows_Shooted, so the tests set them.
using UnityEngine;
using Xunit;

public class ModeFlowTests
{
	/// <summary>
	/// Stores the mode, level 2, the unlocked count and, if asked, the no-ads flag. After 1.2 s it
	/// sends Load_PracticeMode for mode 3 and Load_ArcadeMode for any other mode.
	/// </summary>
	static void Play(int mode, int unlocked = 2, bool noAds = false)
	{
		MenuPage.classicMode = false;
		Game.Start("InGame", () =>
		{
			PlayerPrefs.SetInt(MyGamePrefs.SelectedMode, mode);
			PlayerPrefs.SetInt(MyGamePrefs.SelectedLevel, 2);
			PlayerPrefs.SetInt(MyGamePrefs.Unlckd_Levels, unlocked);
			if (noAds) PlayerPrefs.SetString(gameConfigs.NoAdsDone, "true");
		});
		Game.Do("wait 1.2\nsend GameManager " + (mode == 3 ? "Load_PracticeMode" : "Load_ArcadeMode"));
	}

	/// <summary>
	/// Reads the x scale, which these panels use as open (1) or closed (0).
	/// </summary>
	static float Scale(string name) => Shell.Find(name).transform.localScale.x;

	[Fact]
	public void ArcadePopupThenAllTargetsCompleteTheLevelThroughTween_LC()
	{
		MenuPage.classicMode = false;
		// The game starts on MenuPage and then loads InGame, so InGame is entered through a scene
		// load.
		Game.Start("MenuPage", () => { PlayerPrefs.SetInt(MyGamePrefs.SelectedMode, 1); PlayerPrefs.SetInt(MyGamePrefs.SelectedLevel, 2); PlayerPrefs.SetInt(MyGamePrefs.Unlckd_Levels, 2); });
		Game.Do("load InGame\nwait 1.2");
		LevelManager lm = LevelManager.myScript;
		// Index 1 is used throughout this file for the selected level, 2.
		Assert.Contains("text=\"Arrow : " + lm.LevelArrowCount[1] + "\"", Game.Show("Text_ArrowC"));
		Assert.Contains("text=\"Target : " + lm.LevelTargetsCount[1] + "\"", Game.Show("Text_TargetC"));
		// Before a mode is loaded, the backdrop is on at alpha 0.95. After Load_ArcadeMode it is
		// off at 0.
		Assert.Contains("image=on alpha=0.95", Game.Show("AlphaBG"));
		Game.Do("send GameManager Load_ArcadeMode\nwait 0.5");
		Assert.Contains("active=True", Game.Show("Panel_ArrowCount"));
		Assert.Contains("active=False", Game.Show("Panel_Timer"));
		Assert.Contains("image=off alpha=0", Game.Show("AlphaBG"));
		// Setting both counts to the target count completes the level using exactly one arrow per
		// target.
		GameManager.myScript.Target_Shooted = GameManager.myScript.Arrows_Shooted = lm.LevelTargetsCount[1];
		Game.Do("send GameManager CheckAppleCount_ModeWise\nwait 1.5");
		Assert.Contains("text=\"Coins : " + lm._iLevelScore[1] + "\"", Game.Show("Text_LevelScore"));
		// The coins for the level become the whole TotalCoins, since the test starts from fresh
		// prefs.
		Assert.Equal(lm._iLevelScore[1], PlayerPrefs.GetInt(MyGamePrefs.TotalCoins));
		Assert.True(Game.Logged("unlockAchievement CgkI_level3") && Game.Logged("submitScore CgkI_levels 3"));
		// Completing the level disables the player's PlayerCamera.
		Assert.False(GameManager.myScript.PlayerObj.GetComponentInChildren<PlayerCamera>().enabled);
		Game.Do("wait 1.5");
		// The completion sound plays only after the further 1.5 s.
		Assert.Contains("audio=Sound_LC playing", Game.Show("Sound_LC"));
	}

	// Arcade and timer attack complete alike: stars by arrows used, unlocking only forward; short of the target nothing happens.
	[Theory]
	[InlineData(1, 2, 2, 2, 3, 3)]
	[InlineData(2, 2, 3, 5, 5, 2)]
	[InlineData(1, 1, 1, 2, 2, 0)]
	[InlineData(1, 2, 3, 5, 5, 2, 3)]
	public void CompletionStoresStarsAndUnlocksTheNextLevel(int mode, int targets, int arrows, int unlocked, int unlockedAfter, int stars, int stored = 0)
	{
		// Rows: two hits with two arrows give 3 stars and unlock 3. Three arrows give 2 stars and
		// leave a higher count of 5 alone. One hit unlocks nothing and shows no panel. A stored 3
		// survives a 2-star run.
		Play(mode, unlocked);
		// The stored stars are written after Play, so they are in place when the check runs.
		PlayerPrefs.SetInt(MyGamePrefs.LevelStars[1], stored);
		GameManager.myScript.Target_Shooted = targets;
		GameManager.myScript.Arrows_Shooted = arrows;
		Game.Do("send GameManager CheckAppleCount_ModeWise\nwait 3.5");
		Assert.Equal(unlockedAfter, PlayerPrefs.GetInt(MyGamePrefs.Unlckd_Levels));
		// Stars are kept as the maximum of the new and stored counts, so a worse run never lowers
		// them.
		Assert.Equal(System.Math.Max(stars, stored), PlayerPrefs.GetInt(MyGamePrefs.LevelStars[1]));
		// Star3 opens only on 3 stars. Panel_LC opens on any star.
		Assert.Equal(stars == 3 ? 1f : 0f, Scale("Star3"));
		Assert.Equal(stars > 0 ? 1f : 0f, Scale("Panel_LC"));
	}

	[Theory]
	[InlineData(5, 1, true)]
	[InlineData(5, 2, false)]
	[InlineData(4, 1, false)]
	public void OutOfArrowsShortOfTheTargetOffersArrows(int arrows, int targets, bool offered)
	{
		// Each row that is not offered differs from the offered row (5 arrows, 1 target) in just
		// one count.
		Play(1);
		GameManager.myScript.Arrows_Shooted = arrows;
		GameManager.myScript.Target_Shooted = targets;
		Game.Do("send GameManager CheckLevelArrows\nwait 1.2");
		Assert.Equal(offered ? 1f : 0f, Scale("Panel_ArrowVideo"));
		Assert.Equal(offered, Tween_LF.myScript.Is_HoldAtLF);
	}

	[Theory]
	[InlineData("ArrowVidoe", "AddArrows", "Panel_ArrowVideo")]
	[InlineData("TimeVideo", "AddTime", "Panel_TimeVideo")]
	[InlineData("CharVideo", "SaveChar", "Panel_CharVideo")]
	public void AWatchedVideoClosesItsOfferAndGivesItsReward(string offer, string button, string panel)
	{
		Play(1);
		// The arrow allowance is recorded and the timer zeroed first, so the rewards show up as
		// exact differences: +5 arrows and 15 s.
		int allowance = LevelManager.myScript.LevelArrowCount[1];
		TimerScript.myScript.TimerTimeInSec = 0;
		// Show_ plus the offer name opens the offer. The button then plays the rewarded video and
		// grants its reward. ArrowVidoe is spelled as the method is named.
		Game.Do("send Tween_LF Show_" + offer + "\nwait 1.2\nsend Tween_LF " + button + "\nwait 0.5");
		Assert.True(Game.Logged("rewarded video"));
		Assert.Equal(0f, Scale(panel));
		Assert.False(Tween_LF.myScript.Is_HoldAtLF);
		Assert.Equal(allowance + (button == "AddArrows" ? 5 : 0), LevelManager.myScript.LevelArrowCount[1]);
		Assert.Equal(button == "AddTime" ? 15f : 0f, TimerScript.myScript.TimerTimeInSec);
		// Only SaveChar sets IsCharFail. Every reward returns the game to AtInGame.
		Assert.Equal(button == "SaveChar", Tween_LF.myScript.IsCharFail);
		Assert.Equal(GameManager.GameState.AtInGame, GameManager.myScript.GameStateAt);
	}

	[Fact]
	public void TheTimerOffersMoreTimeOnceAndFailsWhenThatRunsOut()
	{
		Play(2);
		Assert.Contains("active=True", Game.Show("Panel_Timer"));
		// At 1.5 s the timer reads 00:01 one second later. After two more seconds the time offer
		// is open.
		TimerScript.myScript.TimerTimeInSec = 1.5f;
		Game.Do("wait 1");
		Assert.Contains("text=\"00:01\"", Game.Show("Text_Timer"));
		Game.Do("wait 2");
		Assert.Equal(1f, Scale("Panel_TimeVideo"));
		// AddTime keeps the fail panel closed for 10 s. Once that time runs out, the fail panel
		// opens and the time offer is not shown again.
		Game.Do("send Tween_LF AddTime\nwait 10");
		Assert.Equal(0f, Scale("Panel_LF"));
		Game.Do("wait 7");
		Assert.Equal(0f, Scale("Panel_TimeVideo"));
		Assert.Equal(1f, Scale("Panel_LF"));
		Assert.Equal(GameManager.GameState.AtLF, GameManager.myScript.GameStateAt);
	}

	// Both fails show the fail panel with a screenshot; the interstitial stays away once no-ads is bought.
	[Theory]
	[InlineData("Call_LFDueToArrow", false)]
	[InlineData("Call_LFCharHit", true)]
	public void DecliningAnOfferFailsTheLevelWithAScreenshot(string method, bool noAds)
	{
		// The no-ads flag is stored as the string "true".
		Play(1, 2, noAds);
		Game.Do("send GameManager " + method + "\nwait 2");
		Assert.Equal(1f, Scale("Panel_LF"));
		// Both fail paths log a saved screenshot. The interstitial is logged only without no-ads.
		Assert.True(Game.Logged("Screenshot saved"));
		Assert.Equal(!noAds, Game.Logged("interstitial shown"));
		Assert.Equal(GameManager.GameState.AtLF, GameManager.myScript.GameStateAt);
	}

	[Fact]
	public void ALevelFailedThroughGameManagerNoLongerCompletes()
	{
		PlayTests.Play(1, prefs: () => PlayerPrefs.SetInt(MyGamePrefs.SelectedMode, 1));
		// The level is failed through GameManager before the shot. The apple still counts, but the
		// scene stays InGame.
		Game.Do("wait 1.2\nsend GameManager Load_ArcadeMode\nsend GameManager Call_LFDueToArrow\nwait 1\n" + PlayTests.Shot + "\nwait 4");
		Assert.Equal(1, PlayerPrefs.GetInt("AppleShooted"));
		Assert.Equal("InGame", Application.loadedLevelName);
	}

	[Fact]
	public void PracticeMovesToTheNextDistanceAfterEachHitAndWraps()
	{
		// Practice mode shows the distance panel instead of the arrow count.
		Play(3);
		Game.Do("wait 0.5");
		Assert.Contains("active=True", Game.Show("Panel_Distace"));
		Assert.Contains("active=False", Game.Show("Panel_ArrowCount"));
		string first = Game.Show("Text_Distace");
		Vector3 start = GameManager.myScript.PlayerObj.transform.position;
		// Each completion check moves the player and changes the distance text. The first text
		// returns after three checks.
		Game.Do("send GameManager CheckAppleCount_ModeWise");
		Assert.NotEqual(first, Game.Show("Text_Distace"));
		Assert.NotEqual(start, GameManager.myScript.PlayerObj.transform.position);
		Game.Do("send GameManager CheckAppleCount_ModeWise\nsend GameManager CheckAppleCount_ModeWise");
		Assert.Equal(first, Game.Show("Text_Distace"));
	}

	[Theory]
	[InlineData("this", "InGame")]
	[InlineData("MenuPage", "MenuPage")]
	public void LoadSceneGoesThroughLoading(string arg, string scene)
	{
		Play(1);
		// timeScale is zeroed first, so the assertion shows the load restores it to 1.
		Time.timeScale = 0f;
		// "this" reloads InGame. Either way the load passes through Loading.
		Game.Do("send GameManager LoadScene " + arg + "\nwait 1");
		Assert.True(Game.Logged("Loaded scene: Loading"));
		Assert.Equal(scene, Application.loadedLevelName);
		Assert.Equal(1f, Time.timeScale);
	}
}
