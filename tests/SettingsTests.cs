// Job 3: the settings screen (settingsnew).
using UnityEngine;
using Xunit;

public class SettingsTests
{
	[Fact]
	public void SoundClickTurnsSoundOffAndEscapeGoesToTheMenu()
	{
		MenuPage.menuSelector = 1;
		Game.Start("SettingPage");
		Game.Do("wait 0.5\nclick 413 121\nwait 0.1");
		Assert.Equal(1, PlayerPrefs.GetInt("Sound"));
		Assert.Equal(0f, AudioListener.volume);
		Assert.Contains("position=(-1.4, -1.44,", Game.Show("soundoff"));
		Game.Do("key Escape\nwait 0.1");
		Assert.Equal("MenuPage", Application.loadedLevelName);
		Assert.Equal(0, MenuPage.menuSelector);
	}

	[Theory]
	[InlineData("413 121", "Sound", 0)]
	[InlineData("413 121", "Sound", 1)]
	[InlineData("974 121", "Music", 0)]
	[InlineData("974 121", "Music", 1)]
	public void AToggleFlipsItsPrefAndVolumeAndIgnoresASecondClickWithinHalfASecond(string button, string pref, int before)
	{
		Game.Start("SettingPage", () => PlayerPrefs.SetInt(pref, before));
		Game.Do("wait 0.5\nclick " + button + "\nwait 0.3\nclick " + button + "\nwait 0.1");
		int after = 1 - before;
		Assert.Equal(after, PlayerPrefs.GetInt(pref));
		float volume = pref == "Sound" ? AudioListener.volume : Camera.main.GetComponent<AudioSource>().volume;
		Assert.Equal(1f - after, volume);
		Game.Do("wait 0.2\nclick " + button + "\nwait 0.1");
		Assert.Equal(before, PlayerPrefs.GetInt(pref));
	}
}
