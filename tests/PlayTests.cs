// Play in the InGame scene (GameController, the hit scripts, the help and the pause screen).
using System;
using UnityEngine;
using Xunit;

public class PlayTests
{
	public const string Shot = "down 600 400\nwait 1\nup 600 400";

	public static string Aim(string to) => "down 600 400\nmove " + to + "\nwait 4\nup " + to;

	/// <summary>
	/// Sets the static mode flags and the bow before the scene loads, and sets helprun so the
	/// level-one help popup stays away unless a test clears it and reloads. The Level pref and any
	/// extra prefs are set in the callback given to Game.Start.
	/// </summary>
	internal static void Play(int level, bool timer = false, bool classic = false, Action prefs = null)
	{
		MenuPage.classicMode = classic;
		MenuPage.timerModeBool = timer;
		GameController.helprun = true;
		BowSwitcher.currentBow = 1;
		Game.Start("InGame", () => { PlayerPrefs.SetInt("Level", level); prefs?.Invoke(); });
	}

	/// <summary>
	/// Level 2 starts with 5 arrows. A one-second hold spawns an arrow within 0.1 s, and 3 s later
	/// the apple is counted, the counter reads 4 and the bow is back in idle.
	/// </summary>
	[Fact]
	public void AReadyReleaseShootsTheAppleAndTheNextArrowCountsDown()
	{
		Play(2);
		Assert.Contains("text=\"5\"", Game.Show("arrowcount"));
		Game.Do(Shot + "\nwait 0.1");
		Assert.Contains("active=True", Game.Show("arr(Clone)"));
		Game.Do("wait 3");
		Assert.Equal(1, PlayerPrefs.GetInt("AppleShooted"));
		Assert.Contains("text=\"4\"", Game.Show("arrowcount"));
		Assert.Contains("animator=Base Layer.idle", Game.Show("bowarrow1"));
	}

	// The bow's state changes in the frame's animation step, so after any shot a tap during handDownAnim readies the next arrow.
	[Fact]
	public void ATapAfterTheSecondShotReadiesTheNextArrowAtOnce()
	{
		// After the first shot settles, a second Shot leaves the bow in handDownAnim 0.05 s later.
		// A click then readies the third arrow, so the counter drops from 5 to 3.
		Play(2);
		Game.Do(Shot + "\nwait 3\n" + Shot + "\nwait 0.05");
		Assert.Contains("animator=Base Layer.handDownAnim", Game.Show("bowarrow1"));
		Game.Do("click 600 400\nwait 0.1");
		Assert.Contains("text=\"3\"", Game.Show("arrowcount"));
	}

	// A struck apple or target stays a moment; a second arrow through it counts nothing.
	[Theory]
	[InlineData(2, null, 1)]
	[InlineData(1, "880 340", 0)]
	public void ASecondArrowThroughAStruckAppleOrTargetCountsNothing(int level, string to, int apples)
	{
		// Level 2 with a straight shot hits the apple, giving 1 apple. Level 1 aimed at 880 340
		// hits the target, giving 0 apples, the 875-point case below. The click readies the next
		// arrow, and the second Shot passes through the same spot while num_targets stays at 1.
		Play(level);
		Game.Do((to == null ? Shot : Aim(to)) + "\nwait 0.05\nclick 600 400\nwait 0.1\n" + Shot + "\nwait 1");
		Assert.Equal(apples, PlayerPrefs.GetInt("AppleShooted"));
		Assert.Equal(1, GameController.num_targets);
	}

	[Fact]
	public void AnEarlyReleasePlaysWrongShootAndKeepsTheArrow()
	{
		// A 0.2 s hold, against Shot's full second, is too short to fire. No arrow clone exists
		// and the count stays at 5.
		Play(2);
		Game.Do("down 600 400\nwait 0.2\nup 600 400\nwait 3");
		Assert.Contains("animator=Base Layer.wrongShoot", Game.Show("bowarrow1"));
		Assert.Contains("no object", Game.Show("arr(Clone)"));
		Assert.Contains("text=\"5\"", Game.Show("arrowcount"));
	}

	[Theory]
	[InlineData(false, false, 5, "8", false)]
	[InlineData(true, false, 5, "8", true)]
	[InlineData(false, true, 1, "100000", false)]
	public void TheModeSetsArrowsAndTime(bool timer, bool classic, int level, string arrows, bool timed)
	{
		// With the defaults, level 5 has 8 arrows and no timer. Timer mode adds the timer, and
		// classic level 1 gets 100000 arrows.
		Play(level, timer, classic);
		Assert.Contains("text=\"" + arrows + "\"", Game.Show("arrowcount"));
		Assert.Contains("active=" + timed, Game.Show("TimerText"));
		Assert.NotNull(GameObject.Find("Level" + level));
		if (!timed)
			return;
		// The click at 1195 712 pauses and 896 544 closes the pause screen, as the pause test
		// shows. The unchanged reading after 5 s in pause shows that paused time is not spent.
		Game.Do("wait 10.5");
		Assert.Contains("text=\"01:10\"", Game.Show("TimerText"));
		Game.Do("click 1195 712\nwait 5\nclick 896 544\nwait 0.2");
		Assert.Contains("text=\"01:10\"", Game.Show("TimerText"));
	}

	[Fact]
	public void LevelOneWaitsForItsHelpWithoutSpendingTime()
	{
		// Clearing helprun and reloading lets level 1 show its help. Ten seconds pass with the
		// game paused, and the tap on the popup sets helprun and unpauses. The timer reads 00:30,
		// and a Shot then counts the apple.
		Play(1, timer: true);
		GameController.helprun = false;
		Game.Do("load InGame\nwait 10");
		Assert.Contains("guitexture=on", Game.Show("helppopup"));
		Assert.True(GameController.gamePaused);
		Game.Do("click 100 100\nwait 0.1");
		Assert.True(GameController.helprun);
		Assert.Contains("text=\"00:30\"", Game.Show("TimerText"));
		Game.Do(Shot + "\nwait 1");
		Assert.Equal(1, PlayerPrefs.GetInt("AppleShooted"));
	}

	[Theory]
	[InlineData(1, "880 340", 875)]
	[InlineData(1, "240 330", 500)]
	[InlineData(2, "1200 400", 0)]
	public void AHitScoresByWhatItHits(int level, string to, int score)
	{
		// No aim here hits the apple, so AppleShooted stays 0. On a miss, score 0, the arrow
		// sticks: it is parented to ground and loses its Rigidbody.
		Play(level);
		Game.Do(Aim(to) + "\nwait 1");
		Assert.Equal(score, GameController.score);
		Assert.Equal(0, PlayerPrefs.GetInt("AppleShooted"));
		if (score > 0)
			return;
		GameObject arrow = GameObject.Find("arr(Clone)");
		Assert.Equal("ground", arrow.transform.parent.name);
		Assert.Null(arrow.GetComponent<Rigidbody>());
	}

	// The finishing shot (the ray meets an apple and it is the last one) runs in slow motion.
	[Theory]
	[InlineData(1, 0.2f, "camera=on")]
	[InlineData(2, 1f, "camera=off")]
	public void OnlyTheFinishingShotSlowsTime(int level, float scale, string otherCam)
	{
		// Level 1's only shot finishes the level, so time runs at 0.2 and otherCam is switched on.
		// Level 2 keeps the scale at 1. After a second the scale is back to 1 in both cases.
		Play(level);
		Game.Do(Shot);
		Assert.Equal(scale, Time.timeScale);
		Assert.Contains(otherCam, Game.Show("otherCam"));
		Game.Do("wait 1");
		Assert.Equal(1f, Time.timeScale);
	}

	[Theory]
	[InlineData(0, 1f)]
	[InlineData(1, 0f)]
	public void PauseBlocksShotsAndCloseResumesAtTheSoundSetting(int sound, float volume)
	{
		// While paused, the volume is 0 and a Shot leaves the bow idle. On close, Sound pref 0
		// restores volume 1 and pref 1 keeps it at 0, and the next Shot fires.
		Play(2, prefs: () => PlayerPrefs.SetInt("Sound", sound));
		Game.Do("click 1195 712\n" + Shot);
		Assert.Equal(0f, AudioListener.volume);
		Assert.Contains("animator=Base Layer.idle", Game.Show("bowarrow1"));
		Game.Do("click 896 544\n" + Shot + "\nwait 0.1");
		Assert.Equal(volume, AudioListener.volume);
		Assert.Contains("active=True", Game.Show("arr(Clone)"));
	}

	[Theory]
	[InlineData("371 280", "Loaded scene: MenuPage")]
	[InlineData("550 280", "Loaded scene: InGame")]
	[InlineData("730 280", "OpenURL: market://search?q=pub:")]
	public void PauseScreenButtonsDoWhatTheySay(string button, string line)
	{
		// The log is cleared after opening the pause screen, so only lines from the button click
		// are checked.
		Play(2);
		Game.Do("click 1195 712");
		Game.Log.Clear();
		Game.Do("click " + button + "\nwait 0.1");
		Assert.True(Game.Logged(line));
	}
}
