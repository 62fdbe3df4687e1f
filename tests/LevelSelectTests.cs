// The arcade level select (SelectLevel) and the time-attack level select (SelectLevelTimeMode).
using UnityEngine;
using Xunit;

public class LevelSelectTests
{
	static void Arcade(int unlocked)
	{
		// Stores only the arcade unlocked count before SelectLevel loads.
		Game.Start("SelectLevel", () => PlayerPrefs.SetInt(gameEnum.LevelsUnlocked, unlocked));
	}

	/// <summary>
	/// Returns the world x of the named object.
	/// </summary>
	static float X(string name) => Shell.Find(name).transform.position.x;

	[Fact]
	public void TappingAnUnlockedIconPlaysItsLevelThroughTheBowChoice()
	{
		// These statics are set before the scene starts. The test needs arcade mode and bow 1.
		MenuPage.classicMode = false;
		MenuPage.timerModeBool = false;
		BowSelectionNew.bow = 1;
		Arcade(5);
		// Tapping the icon goes to the upgrade scene first, not straight into the level.
		Game.Do("wait 0.5\nclick 995 360\nwait 0.1");
		Assert.Equal("upgrade", Application.loadedLevelName);
		// The "send" command invokes BuySelected on BowSelectionNew, which leads on to InGame with
		// level 5 loaded.
		Game.Do("send BowSelectionNew BuySelected\nwait 1");
		Assert.Equal("InGame", Application.loadedLevelName);
		Assert.Equal(5, GameController.currentLevel);
		Assert.NotNull(Shell.Find("Level5"));
	}

	/// <summary>
	/// The second row saves 15, but only icons 2 to 12 are checked, so all of those locks must be
	/// hidden.
	/// </summary>
	[Theory]
	[InlineData(5, 5)]
	[InlineData(15, 12)]
	public void LocksFollowTheSavedUnlockedCount(int saved, int open)
	{
		Arcade(saved);
		// Lock 1 is never checked, because the loop starts at 2.
		for (int k = 2; k <= 12; k++)
		{
			Assert.Equal(k > open, Shell.Find("lock" + k).activeSelf);
			// Each lock sits 0.1 to the right of its icon.
			Assert.Equal(X("icon" + k) + 0.1f, X("lock" + k), 3);
		}
	}

	[Fact]
	public void AFirstWinOnLevelOneOpensLevelTwo()
	{
		MenuPage.classicMode = false;
		// No unlocked count is stored, so lock 2 is active. Setting Level to 1 and passing through
		// levelcomplete then opens it.
		Game.Start("SelectLevel");
		Assert.True(Shell.Find("lock2").activeSelf);
		PlayerPrefs.SetInt("Level", 1);
		Game.Do("load levelcomplete\nload SelectLevel");
		Assert.False(Shell.Find("lock2").activeSelf);
	}

	[Fact]
	public void DraggingScrollsWithinTheBoundsAndCoastsWithoutOpeningALevel()
	{
		Arcade(12);
		// A 100-pixel drag to the left puts icon1 at -0.013 right away. After 1 s of coasting it
		// is at -0.463.
		Game.Do("wait 0.2\ndown 900 360\nmove 850 360\nup 800 360");
		Assert.Equal(-0.013f, X("icon1"), 3);
		Game.Do("wait 1");
		Assert.Equal(-0.463f, X("icon1"), 2);
		// A long left drag stops with icon12 at 0.699. The long right drag after it stops with
		// icon1 at 0.087, and neither drag opens a level.
		Game.Do("down 1000 360\nmove 600 360\nmove 200 360\nmove -200 360\nup -600 360\nwait 1");
		Assert.Equal(0.699f, X("icon12"), 3);
		Game.Do("down 300 360\nmove 700 360\nmove 1100 360\nmove 1500 360\nup 1900 360\nwait 1");
		Assert.Equal(0.087f, X("icon1"), 3);
		Assert.Equal("SelectLevel", Application.loadedLevelName);
	}

	[Fact]
	public void ALockedIconDoesNothingAndBackGoesToTheMenu()
	{
		Arcade(1);
		// A tap on the locked icon leaves the scene unchanged. After 1.4 s the tap at 655 45
		// returns to MenuPage.
		Game.Do("wait 0.2\nclick 495 360\nwait 0.2");
		Assert.Equal("SelectLevel", Application.loadedLevelName);
		Game.Do("wait 1.4\nclick 655 45\nwait 0.1");
		Assert.Equal("MenuPage", Application.loadedLevelName);
	}

	static void TimeAttack(int unlocked)
	{
		// Stores the time-attack unlocked count, then gives the scene 1 s to settle.
		Game.Start("SelectLevelTimeMode", () => PlayerPrefs.SetInt(gameEnum.TMLvlUnlocked, unlocked));
		Game.Do("wait 1");
	}

	/// <summary>
	/// Returns the sprite name of a level's icon. Locked levels use the sprite named "lock".
	/// </summary>
	static string Sprite(int level) => Shell.Find("level" + level).GetComponent<SpriteRenderer>().sprite.name;

	[Fact]
	public void TappingAnUnlockedTimeAttackLevelStoresItAndOpensCharacter()
	{
		Character.selected = 0;
		TimeAttack(7);
		// With 7 unlocked, the holder is at -15, level 8 is locked and level 7 is not.
		Assert.Equal(-15f, X("levelholder"));
		Assert.Equal("lock", Sprite(8));
		Assert.NotEqual("lock", Sprite(7));
		// A tap at 640 400 stays in this scene. A tap at 400 400 then opens Character and stores 7
		// as the Level pref.
		Game.Do("click 640 400\nwait 0.2");
		Assert.Equal("SelectLevelTimeMode", Application.loadedLevelName);
		Game.Do("click 400 400\nwait 0.1");
		Assert.Equal("Character", Application.loadedLevelName);
		Assert.Equal(7, PlayerPrefs.GetInt("Level"));
	}

	[Fact]
	public void PagingStopsAtTheFirstAndLastTheme()
	{
		TimeAttack(1);
		// After the taps on both sides the holder is back at -15. Five more taps at 1203 120 end
		// at -75 and go no further.
		Game.Do("click 77 120\nwait 1\nclick 1203 120\nwait 1");
		Assert.Equal(-15f, X("levelholder"));
		for (int i = 0; i < 5; i++)
			Game.Do("click 1203 120\nwait 0.6");
		Game.Do("wait 1");
		Assert.Equal(-75f, X("levelholder"));
	}

	[Fact]
	public void APaidUnlockAllOnThisPageOpensEveryLevel()
	{
		TimeAttack(3);
		// Completing the purchase for sku index 6 raises both unlocked counters to 15, from a
		// start of 3.
		GoogleIABManager.CompletePurchaseForTest(InAppPurchaseManager.allSkus[6]);
		Assert.Equal(15, PlayerPrefs.GetInt(gameEnum.TMLvlUnlocked));
		Assert.Equal(15, PlayerPrefs.GetInt(gameEnum.LevelsUnlocked));
	}

	[Fact]
	public void UnlockAllAsksBillingUnpaidAndEscapeOpensTheModePanel()
	{
		MenuPage.menuSelector = 0;
		TimeAttack(7);
		// Without payment the billing call is logged as unpaid, the count stays at 7 and level 8
		// keeps its lock.
		Game.Do("click 640 80\nwait 0.2");
		Assert.True(Game.Logged("purchaseProduct " + InAppPurchaseManager.allSkus[6] + ": unpaid"));
		Assert.Equal(7, PlayerPrefs.GetInt(gameEnum.TMLvlUnlocked));
		Assert.Equal("lock", Sprite(8));
		// Escape returns to MenuPage with menuSelector set to 1.
		Game.Do("key Escape\nwait 0.1");
		Assert.Equal("MenuPage", Application.loadedLevelName);
		Assert.Equal(1, MenuPage.menuSelector);
	}
}
