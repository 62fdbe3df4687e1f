// The components of the menu, settings, loading and game scenes, each doing its part in its host scene.
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>
/// Every test starts its scene through Game.Start with a fresh PlayerPrefs file, and sets any
/// static flags it relies on, such as MenuPage.classicMode, before that call.
/// </summary>
public class ComponentTests
{
	static GameObject Find(string name) => Shell.Find(name);

	/// <summary>
	/// Level n is written inside the prefs callback, so InGame finds it when it loads. classicMode
	/// is cleared first, so the level runs outside classic mode.
	/// </summary>
	static void Level(int n)
	{
		MenuPage.classicMode = false;
		Game.Start("InGame", () => PlayerPrefs.SetInt("Level", n));
	}

	[Fact]
	public void MenuCameraDriftsAdPrefResetsTimersCountAndCreditsChangeColour()
	{
		// Both prefs are written before MenuPage loads. The assertions below show that the menu
		// rewrites ran to 1 and the ad pref to 0 as it starts.
		Game.Start("MenuPage", () => { PlayerPrefs.SetInt("ran", 4); PlayerPrefs.SetInt("TempUnityAdPlayerPref", 5); });
		// The timers are set after the scene has started. The counts below therefore start from 90
		// and 120: 3.6 s in the menu gives 93, one second on SettingPage gives 94 and 124, and two
		// more back on MenuPage give 96 and 126. Both counters keep ticking across scene loads.
		TestTimer.time1 = 90;
		TestTimer1.time2 = 120;
		Transform cam = Camera.main.transform;
		// Right after load the camera sits below -0.4 on both axes. By the check after the 3 s
		// wait it has passed 0.49 on both.
		Assert.True(cam.position.x < -0.4f && cam.position.y < -0.4f);
		Assert.Equal(1, PlayerPrefs.GetInt("ran"));
		Assert.Equal(0, PlayerPrefs.GetInt("TempUnityAdPlayerPref"));
		Text credits = Find("Text_Credits").GetComponent<Text>();
		// Two samples 0.3 s apart must differ in colour while alpha stays fully opaque.
		Game.Do("wait 0.3");
		Color before = credits.color;
		Game.Do("wait 0.3");
		Assert.NotEqual(before, credits.color);
		Assert.Equal(1f, credits.color.a);
		Game.Do("wait 3");
		Assert.True(cam.position.x > 0.49f && cam.position.y > 0.49f);
		Assert.Equal(93, TestTimer.time1);
		// Game.Do splits on newlines, so one string can both load a scene and wait in it.
		Game.Do("load SettingPage\nwait 1");
		Assert.Equal(94, TestTimer.time1);
		Assert.Equal(124, TestTimer1.time2);
		Game.Do("load MenuPage\nwait 2");
		Assert.Equal(96, TestTimer.time1);
		Assert.Equal(126, TestTimer1.time2);
	}

	[Fact]
	public void SettingsCameraKeepsTheWidthAndTheTitleItsDesignPlace()
	{
		Game.Start("SettingPage");
		// The orthographic size is compared to three decimals against 3.3075 / 1.6.
		Assert.Equal(3.3075f / 1.6f, Camera.main.orthographicSize, 3);
		Transform title = Find("settingstitle").transform;
		Assert.Equal(new Vector3(0f, 1.4f, 0f), title.position);
		Assert.Equal(Vector3.one, title.localScale);
	}

	[Fact]
	public void LoadingWheelOutlivesTheLoad()
	{
		Game.Start("Loading");
		// The target scene is set after Game.Start has already run one frame of Loading. The next
		// assertions show it is still used within the following second.
		Loading.levelName = "MenuPage";
		Game.Do("wait 1");
		Assert.Equal("MenuPage", Application.loadedLevelName);
		// The wheel object is still active after MenuPage has loaded, which is what "outlives the
		// load" means here.
		Assert.True(Find("wheel").activeInHierarchy);
	}

	[Fact]
	public void LevelCountsItsApplesPointsFollowAndTheRopeJarKeepsSwinging()
	{
		// Level 3 stores its apple total, 3, and starts the shot count at 0.
		Level(3);
		Assert.Equal(3, PlayerPrefs.GetInt("TotalApplesToBeShoot"));
		Assert.Equal(0, PlayerPrefs.GetInt("AppleShooted"));
		Assert.Equal(Find("apple1").transform.position, Find("campoint").transform.position);
		Assert.Equal(Find("FrontLimit").transform.position, Find("CamLimit").transform.position);
		// Integer division makes the expected font size 1280 / 50 = 25.
		Assert.Equal(1280 / 50, Find("Text_Up").GetComponent<GUIText>().fontSize);
		// The leading slash makes GameObject.Find look for a root object named Level3 and then its
		// child rope.
		Transform rope = GameObject.Find("/Level3/rope").transform;
		// Every 2 s the rope's x angle should be at the next of -80, 80, -80, 80.
		foreach (float x in new[] { -80f, 80f, -80f, 80f })
		{
			Game.Do("wait 2");
			// Adding 540 and taking % 360 - 180 wraps the angle difference into [-180, 180). For
			// example, an euler x of 280 against -80 gives (280 + 80 + 540) % 360 - 180 = 0.
			Assert.InRange((rope.eulerAngles.x - x + 540f) % 360f - 180f, -5f, 5f);
		}
	}

	[Fact]
	public void AppleEffectStartsItsParticlesAfterAFifthOfASecondAndGoes()
	{
		Level(2);
		// The press at 600 300 is held for 0.6 s and then released at the same point.
		Game.Do("wait 0.5\ndown 600 300\nwait 0.6\nup 600 300");
		GameObject effect = null;
		for (int i = 0; i < 120 && (effect = Find("AppleEffect(Clone)")) == null; i++)
			Game.Do("wait 0.01");
		Game.Do("wait 0.1");
		// At about 0.1 s after the clone appears the particles are still off. By 0.25 s they must
		// be on.
		Assert.False(effect.GetComponent<NcParticleSystem>().enabled);
		Game.Do("wait 0.15");
		Assert.True(effect.GetComponent<NcParticleSystem>().enabled);
		Game.Do("wait 2");
		// Unity overloads == so that a destroyed object compares equal to null. That is why this
		// assertion uses == rather than Assert.Null.
		Assert.True(effect == null);
	}

	[Fact]
	public void TextUpFadesTheScoreAndItsClonesSpringUpAndGo()
	{
		Level(2);
		GUIText source = Find("arrowcount").GetComponent<GUIText>(), up = Text_Up.myScript.GetComponent<GUIText>();
		Vector3 apple = Find("apple1").transform.position;
		// y is the height the up text is expected to end at: the source's local y plus 0.055.
		float y = source.transform.localPosition.y + 0.055f;
		Text_Up.myScript.TextUp(source, 5);
		Text_Up.myScript.TextUpClone(source, 5, apple);
		Text_Up.myScript.TextUpClone2(source, 5, apple);
		GameObject clone = Text_Up.myScript.Clone, clone2 = Text_Up.myScript.Clone2;
		Assert.Equal("+5", up.text);
		// The first clone is placed at the apple's viewport point, not at its world position.
		Assert.Equal(Camera.main.WorldToViewportPoint(apple), clone.transform.position);
		Assert.True(clone.activeSelf && clone2.activeSelf);
		// The second clone shows "+1" even though 5 was passed.
		Assert.Equal("+1", clone2.GetComponent<GUIText>().text);
		// Integer division gives 1280 / 35 = 36.
		Assert.Equal(1280 / 35, clone.GetComponent<GUIText>().fontSize);
		Game.Do("wait 1.2");
		Assert.Equal(0f, up.color.a);
		Assert.Equal(y, up.transform.position.y, 3);
		// After 1.2 s the first clone has moved to y = 200.
		Assert.Equal(200f, clone.transform.position.y);
		Game.Do("wait 0.4");
		// Both clones are destroyed by 1.6 s. Unity's == null also covers destroyed objects.
		Assert.True(clone == null && clone2 == null);
	}
}
