// The menu (MenuPage).
using Prime31;
using UnityEngine;
using Xunit;

public class MenuTests
{
	/// <summary>
	/// Each row starts with the opposite mode flags, so the assertions prove that the button set
	/// them.
	/// </summary>
	[Theory]
	[InlineData("640 480", "SelectLevel", false, false)]
	[InlineData("640 360", "upgrade", true, false)]
	[InlineData("640 240", "SelectLevelTimeMode", false, true)]
	public void PlayThenAModeSetsItAndGoesOn(string button, string scene, bool classic, bool timer)
	{
		MenuPage.menuSelector = 0;
		MenuPage.classicMode = !classic;
		MenuPage.timerModeBool = !timer;
		Game.Start("MenuPage");
		// The tap at 640 360 comes first, and only then the tap on the row's button.
		Game.Do("wait 1\nclick 640 360\nwait 1\nclick " + button + "\nwait 0.1");
		Assert.Equal(scene, Application.loadedLevelName);
		Assert.Equal(classic, MenuPage.classicMode);
		Assert.Equal(timer, MenuPage.timerModeBool);
	}

	[Theory]
	[InlineData("384 240", "StorePage")]
	[InlineData("1152 80", "SettingPage")]
	public void StoreAndSettingsOpenTheirScreens(string button, string scene)
	{
		// menuSelector 0 starts the menu in the state where these two buttons are reached with a
		// single tap.
		MenuPage.menuSelector = 0;
		Game.Start("MenuPage");
		Game.Do("wait 1\nclick " + button + "\nwait 0.1");
		Assert.Equal(scene, Application.loadedLevelName);
	}

	[Fact]
	public void EscapeLeavesTheModePanelThenAsksToQuit()
	{
		// menuSelector 1 starts with mtitle at y 0.87.
		MenuPage.menuSelector = 1;
		Game.Start("MenuPage");
		Game.Do("wait 1");
		Assert.Contains("position=(0.5, 0.87,", Game.Show("mtitle"));
		// The first Escape moves mtitle to y 10 and title to 0.8. The second Escape brings
		// quitmain to the origin.
		Game.Do("key Escape\nwait 1");
		Assert.Contains("position=(0.5, 10,", Game.Show("mtitle"));
		Assert.Contains("position=(0.5, 0.8,", Game.Show("title"));
		Game.Do("key Escape\nwait 0.5");
		Assert.Contains("position=(0, 0,", Game.Show("quitmain"));
		// The tap at 768 360 moves quitmain back to y 10 without quitting. Escape followed by the
		// tap at 512 360 logs Application.Quit.
		Game.Do("click 768 360\nwait 0.5");
		Assert.Contains("position=(0, 10,", Game.Show("quitmain"));
		Assert.False(Game.Logged("Application.Quit"));
		Game.Do("key Escape\nwait 0.5\nclick 512 360");
		Assert.True(Game.Logged("Application.Quit"));
	}

	[Fact]
	public void SignInAnswersNotSignedInUntilTheTestSignsIn()
	{
		MenuPage.menuSelector = 0;
		Game.Start("MenuPage");
		Game.Do("wait 1\nclick 128 80");
		Assert.True(Game.Logged("Authentication failed :: not signed in"));
		Assert.Contains("active=True", Game.Show("gsignin"));
		Assert.Contains("active=False", Game.Show("gsignout"));
		// The finally block makes the tap at 128 80 run even if the assertion inside fails, so the
		// sign-in state is undone either way.
		try
		{
			PlayGameServices.SignInForTest();
			Assert.Contains("active=True", Game.Show("gsignout"));
		}
		finally
		{
			Game.Do("click 128 80\nwait 1.5");
		}
		// After that tap and 1.5 s, the player is signed out and gsignin is active again.
		Assert.False(PlayGameServices.isSignedIn());
		Assert.Contains("active=True", Game.Show("gsignin"));
	}

	[Fact]
	public void AchievementsLeaderboardAndShareReachTheirServices()
	{
		MenuPage.menuSelector = 0;
		Game.Start("MenuPage");
		// Three taps in a row. Each one must leave its own line in the log.
		Game.Do("wait 1\nclick 960 680\nclick 1152 680\nclick 128 680");
		Assert.True(Game.Logged("PlayGameServices: showAchievements"));
		Assert.True(Game.Logged("PlayGameServices: showLeaderboards"));
		Assert.True(Game.Logged("OpenURL: http://www.facebook.com/dialog/feed?app_id=YOUR_FACEBOOK_APP_ID&link=https%3A%2F%2Fplay.google.com%2Fstore%2Fapps%2Fdetails%3Fid%3D"));
		Assert.True(Game.Logged("&name=Archery&caption=Archery&description=Shoot+the+apples+off+without+hitting+the+man.+Can+you+clear+every+level%3F&redirect_uri="));
	}
}
