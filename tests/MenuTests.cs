// Job 1: the menu (MenuPage).
using UnityEngine;
using Xunit;

public class MenuTests
{
	[Fact]
	public void PlayThenArcadeOpensTheArcadeLevelSelect()
	{
		Game.Start("MenuPage");
		Game.Do("wait 1\nclick 640 360\nwait 1\nclick 640 480\nwait 0.1");
		Assert.Equal("SelectLevel", Application.loadedLevelName);
		Assert.False(MenuPage.classicMode);
		Assert.False(MenuPage.timerModeBool);
	}
}
