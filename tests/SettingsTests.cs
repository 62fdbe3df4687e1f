// The settings screen (settingsnew).
using UnityEngine;
using Xunit;

public class SettingsTests
{
	[Fact]
	public void EscapeGoesToTheMenu()
	{
		// Leaving by Escape resets menuSelector from 1 to 0.
		MenuPage.menuSelector = 1;
		Game.Start("SettingPage");
		Game.Do("key Escape\nwait 0.1");
		Assert.Equal("MenuPage", Application.loadedLevelName);
		Assert.Equal(0, MenuPage.menuSelector);
	}

	[Theory]
	[InlineData("413 121", "Sound", 0, "soundoff", -1.4f)]
	[InlineData("413 121", "Sound", 1, "soundoff", -0.95f)]
	[InlineData("974 121", "Music", 0, "musicoff", 1.5f)]
	[InlineData("974 121", "Music", 1, "musicoff", 1.95f)]
	public void AToggleFlipsItsPrefVolumeAndMarkAndIgnoresASecondClickWithinHalfASecond(string button, string pref, int before, string mark, float x)
	{
		// The first 0.5 s wait lets the first click count. The second click, 0.3 s later, is
		// ignored, so the pref flips once. Volume is 1 minus the pref, so 1 means off, and the
		// mark moves to the x given.
		Game.Start("SettingPage", () => PlayerPrefs.SetInt(pref, before));
		Game.Do("wait 0.5\nclick " + button + "\nwait 0.3\nclick " + button + "\nwait 0.1");
		int after = 1 - before;
		Assert.Equal(after, PlayerPrefs.GetInt(pref));
		float volume = pref == "Sound" ? AudioListener.volume : Camera.main.GetComponent<AudioSource>().volume;
		Assert.Equal(1f - after, volume);
		Assert.Equal(x, Shell.Find(mark).transform.position.x);
		// The third click comes 0.6 s after the first and is accepted, flipping the pref back.
		Game.Do("wait 0.2\nclick " + button + "\nwait 0.1");
		Assert.Equal(before, PlayerPrefs.GetInt(pref));
	}
}
