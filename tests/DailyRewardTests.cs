// The daily reward (DailyReward) on the menu.
using System;
using System.Globalization;
using UnityEngine;
using Xunit;

public class DailyRewardTests
{
	[Fact]
	public void FirstRunIsDayOneAndAClaimPaysOnceThenHides()
	{
		// menuSelector is set before the menu starts.
		MenuPage.menuSelector = 0;
		// A starting score of 50 makes a single payout of 100 show up as 150.
		Game.Start("MenuPage", () => PlayerPrefs.SetInt("TotalScore", 50));
		Game.Do("wait 0.5");
		Assert.Equal(1, PlayerPrefs.GetInt("TotalDays"));
		Assert.Contains("alpha=1", Game.Show("day1"));
		// Two clicks at the same point still pay only once (50 + 100 = 150). The panel is still
		// active 2.5 s later and inactive after one more second.
		Game.Do("click 640 160\nclick 640 160\nwait 2.5");
		Assert.Equal(150, PlayerPrefs.GetInt("TotalScore"));
		Assert.Contains("active=True", Game.Show("DailyReward"));
		Game.Do("wait 1");
		Assert.Contains("active=False", Game.Show("DailyReward"));
	}

	/// <summary>
	/// Rows: the same day with no claim keeps day 3 and pays 300. One day later moves day 2 to 3.
	/// One day after day 7 wraps back to day 1. A two-day gap resets to day 1. The last row repeats
	/// the one-day case at 23:59:59 of the previous day.
	/// </summary>
	[Theory]
	[InlineData(0, 3, 3, 300)]
	[InlineData(1, 2, 3, 300)]
	[InlineData(1, 7, 1, 100)]
	[InlineData(2, 4, 1, 100)]
	[InlineData(1, 2, 3, 300, true)]
	public void DaysSinceLastPlayGiveTheStreakDayAndItsCoins(int daysBack, int storedDay, int day, int coins, bool lastSecondOfThatDay = false)
	{
		// For daysBack = 1, the last-second case is today's midnight plus 0 days minus one second,
		// which is 23:59:59 yesterday.
		DateTime played = lastSecondOfThatDay ? DateTime.Now.Date.AddDays(1 - daysBack).AddSeconds(-1) : DateTime.Now.AddDays(-daysBack);
		Game.Start("MenuPage", () =>
		{
			PlayerPrefs.SetInt("Daily", 1);
			PlayerPrefs.SetInt("TotalDays", storedDay);
			// Only the same-day row stores the reward as unclaimed.
			PlayerPrefs.SetInt("RewardClaimed", daysBack == 0 ? 0 : 1);
			// The date is written with the invariant culture.
			PlayerPrefs.SetString("PlayDate", played.ToString(CultureInfo.InvariantCulture));
		});
		Game.Do("wait 0.5\nclick 640 160\nwait 0.1");
		Assert.Equal(day, PlayerPrefs.GetInt("TotalDays"));
		Assert.Contains("alpha=1", Game.Show("day" + day));
		Assert.Equal(coins, PlayerPrefs.GetInt("TotalScore"));
	}

	[Fact]
	public void AClaimedDayHidesThePanelAndPaysNothing()
	{
		// The last play is now and today's reward is already claimed. The assertions check that
		// the panel is hidden and TotalScore stays at 0.
		Game.Start("MenuPage", () =>
		{
			PlayerPrefs.SetInt("Daily", 1);
			PlayerPrefs.SetInt("TotalDays", 2);
			PlayerPrefs.SetInt("RewardClaimed", 1);
			PlayerPrefs.SetString("PlayDate", DateTime.Now.ToString(CultureInfo.InvariantCulture));
		});
		Game.Do("wait 0.5\nclick 640 160\nwait 0.1");
		Assert.Contains("active=False", Game.Show("DailyReward"));
		Assert.Equal(0, PlayerPrefs.GetInt("TotalScore"));
	}
}
