// Character choice (Character, CharacterSelection), bow choice and purchase, Loading.
using UnityEngine;
using Xunit;

public class CharacterBowTests
{
	[Fact]
	public void ChoosingACharacterShowsItWhileTheCameraMovesThenCharacterGoesStraightOn()
	{
		// Static fields keep their values from one test to the next in the same process, so each
		// test sets the ones it relies on before starting a scene.
		Character.selected = 0;
		Game.Start("Character");
		Game.Do("send Character Character2Selected\nwait 0.1");
		Assert.Equal("CharacterSelection", Application.loadedLevelName);
		Assert.True(Shell.Find("female").activeSelf);
		Assert.False(Shell.Find("male").activeSelf);
		Transform cam = Camera.main.transform;
		// About 1.9 seconds after the choice the camera must be within 0.35 of t1, and 2.5 seconds
		// later within 0.01 of t2, so the move passes t1 and settles on t2.
		Game.Do("wait 1.8");
		Assert.True(Vector3.Distance(cam.position, Shell.Find("t1").transform.position) < 0.35f);
		Game.Do("wait 2.5");
		Assert.True(Vector3.Distance(cam.position, Shell.Find("t2").transform.position) < 0.01f);
		// With a character already chosen, loading the Character scene again must end up in
		// CharacterSelection.
		Game.Do("load Character\nwait 0.1");
		Assert.Equal("CharacterSelection", Application.loadedLevelName);
	}

	[Theory]
	[InlineData("Character", false, "SelectLevel")]
	[InlineData("upgrade", true, "SelectLevelTimeMode")]
	public void EscapeGoesBackToTheLevelSelectOfTheMode(string scene, bool timer, string back)
	{
		Character.selected = 0;
		MenuPage.timerModeBool = timer;
		Game.Start(scene);
		Game.Do("key Escape\nwait 0.6");
		Assert.Equal(back, Application.loadedLevelName);
	}

	static BowSelectionNew Bows(int bow, int coins)
	{
		MenuPage.classicMode = false;
		MenuPage.timerModeBool = false;
		BowSelectionNew.bow = bow;
		// The callback stores the coin total and a level of 3 before the upgrade scene runs.
		Game.Start("upgrade", () => { PlayerPrefs.SetInt(gameEnum.TotalScore, coins); PlayerPrefs.SetInt("Level", 3); });
		return Object.FindObjectOfType<BowSelectionNew>();
	}

	[Fact]
	public void ABowBoughtWithCoinsIsUnlockedAndPlaysWithItsStrength()
	{
		Bows(1, 60000);
		Game.Do("send BowSelectionNew Right");
		Assert.True(Shell.Find("lockimg").activeSelf);
		Game.Do("send BowSelectionNew BuySelected");
		// Bow 2 is the one shown after one Right from bow 1; 60000 coins drop to 35000, so it
		// costs 25000.
		Assert.Equal(35000, PlayerPrefs.GetInt(gameEnum.TotalScore));
		Assert.Equal("true", PlayerPrefs.GetString(gameEnum.Bow2UnLocked));
		Assert.False(Shell.Find("lockimg").activeSelf);
		// Pressing buy again on a bow that is now unlocked starts play through the Loading scene
		// into InGame.
		Game.Do("send BowSelectionNew BuySelected\nwait 1");
		Assert.True(Game.Logged("Loaded scene: Loading"));
		Assert.Equal("InGame", Application.loadedLevelName);
		Assert.True(Shell.Find("bow2").GetComponent<Renderer>().enabled);
		Assert.False(Shell.Find("bow1").GetComponent<Renderer>().enabled);
		Assert.Equal(4200, GameController.bowStrength);
	}

	[Fact]
	public void BrowsingStopsAtTheEndsWithTheArrowHidden()
	{
		BowSelectionNew b = Bows(1, 0);
		// At bow 1, Left leaves the choice at 1; from there five Rights stop at 5.
		Game.Do("send BowSelectionNew Left");
		Assert.Equal(1, BowSelectionNew.bow);
		Assert.False(b.leftimg.activeSelf);
		for (int i = 0; i < 5; i++)
			Game.Do("send BowSelectionNew Right");
		Assert.Equal(5, BowSelectionNew.bow);
		Assert.False(b.rightimg.activeSelf);
		Assert.True(b.leftimg.activeSelf);
		// bowsmain is indexed from 0, so index 4 shows bow 5.
		Assert.True(b.bowsmain[4].activeSelf);
		Assert.False(b.bowsmain[3].activeSelf);
	}

	[Fact]
	public void ALockedBowWithoutEnoughCoinsOpensTheStore()
	{
		Bows(3, 49999);
		Game.Do("send BowSelectionNew BuySelected\nwait 0.5");
		Assert.Equal("StorePage", Application.loadedLevelName);
		// Without enough coins, nothing is spent and bow 3 stays locked.
		Assert.Equal(49999, PlayerPrefs.GetInt(gameEnum.TotalScore));
		Assert.NotEqual("true", PlayerPrefs.GetString(gameEnum.Bow3UnLocked));
	}
}
