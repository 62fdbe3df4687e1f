// The host's builder for the SelectLevel (arcade) and SelectLevelTimeMode scenes.
using UnityEngine;

public static partial class Scenes
{
	// Chapterselection finds, sizes and places these itself. Click pixels with the strip at rest: icon1 (239, 360),
	// icon2 (495, 360), icon3 (739, 360), icon4 (995, 360), icon5 (1200, 360); back (655, 45) once it has slid in (1.4 s).
	static void ArcadeLevels()
	{
		MainCamera(new Vector3(0f, 0f, -10f));
		Obj("Chapterselection").AddComponent<Chapterselection>();
		foreach (string name in new[] { "loading..", "background", "leftcurton", "rightcurton", "backbtn" }) Tex(name, null, 0f, 0f);
		for (int i = 1; i <= 12; i++) Tex("icon" + i, null, 0f, 0f);
		for (int i = 2; i <= 12; i++) Tex("lock" + i, null, 0f, 0f);
	}

	// Click pixels (orthographic half height 5): the shown theme's five levels (160, 400), (400, 400), (640, 400),
	// (880, 400), (1120, 400); left (77, 120), right (1203, 120), unlock all (640, 80).
	static void TimeModeLevels()
	{
		Sound(Orthographic().gameObject, "MenuMusic", true);
		Obj("InAppPurchaseManager").AddComponent<InAppPurchaseManager>();
		TMLVScript t = Obj("TMLVScript").AddComponent<TMLVScript>();
		GameObject root = t.gameObject;
		t.ScreenWidth = W;
		t.ScreenHeight = H;
		t.left = Tex("left", root, 0.06f, 0.15f, 100, 100);
		t.right = Tex("right", root, 0.94f, 0.15f, 100, 100);
		t.unlockallthemes = Tex("unlockallthemes", root, 0.5f, 0.1f, 300, 80);
		t.locktex = Art("lock", 2f, 2f);
		// Six themes of five levels, 15 units apart; TMLVScript slides the holder to -15 per theme.
		t.levelholder = Obj("levelholder");
		t.levels = new GameObject[30];
		for (int i = 0; i < 30; i++)
		{
			t.levels[i] = SpriteObj("level" + (i + 1), t.levelholder, new Vector3(15f * (i / 5) + 3f * (i % 5) - 6f, 0f, 0f), 2f, 2f).gameObject;
			Box(t.levels[i], new Vector3(2f, 2f, 0.2f));
		}
	}
}
