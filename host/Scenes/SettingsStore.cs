// The host's builder for the SettingPage and StorePage scenes: 2D screens hit through raycasts from an orthographic camera.
using UnityEngine;

public static partial class Scenes
{
	// Click pixels (changeCamSize makes the orthographic half height 2.067): Sound toggle (413, 121), Music toggle (974, 121).
	static void Settings()
	{
		Camera cam = Orthographic();
		cam.gameObject.AddComponent<changeCamSize>();
		Sound(cam.gameObject, "MenuMusic", true);
		settingsnew s = Obj("settingsnew").AddComponent<settingsnew>();
		GameObject root = s.gameObject;
		s.ScreenWidth = W;
		s.ScreenHeight = H;
		s.bg = Tex("bg", root, 0.5f, 0.5f);
		s.sr = new[] { SpriteObj("settingsBG", root, new Vector3(0f, 0f, 1f), 6.6f, 4.1f) };
		s.settingsBG = s.sr[0].gameObject;
		s.settingstitle = SpriteObj("settingstitle", root, new Vector3(0f, 1.4f, 0f), 3f, 0.8f).gameObject;
		s.settingstitle.AddComponent<adjustToScreen>().ShouldScale = true;
		s.soundoff = SpriteObj("soundoff", root, new Vector3(-0.95f, -1.44f, 0f), 0.5f, 0.5f).gameObject;
		s.musicoff = SpriteObj("musicoff", root, new Vector3(1.95f, -1.44f, 0f), 0.5f, 0.5f).gameObject;
		Box(Obj("Sound_Empty", root, new Vector3(-1.175f, -1.44f, 0f)), new Vector3(1.2f, 0.6f, 0.2f));
		Box(Obj("Music_Empty", root, new Vector3(1.725f, -1.44f, 0f)), new Vector3(1.2f, 0.6f, 0.2f));
	}

	// Click pixels (orthographic half height 5), once cashBgs has slid in (0.9 s): Buy_NoAds (256, 400), Buy_30000 (448, 400),
	// Buy_60000 (640, 400), Buy_100000 (832, 400), Buy_150000 (1024, 400). UI buttons: send Store Buy N.
	static void StoreScene()
	{
		Sound(Orthographic().gameObject, "MenuMusic", true);
		Obj("InAppPurchaseManager").AddComponent<InAppPurchaseManager>();
		GameObject store = Obj("Store");
		store.AddComponent<Purchaser>();
		store.AddComponent<Store>();
		storenew s = Obj("storenew").AddComponent<storenew>();
		GameObject root = s.gameObject;
		s.sr = new[] { SpriteObj("storeBG", root, new Vector3(0f, 0f, 1f), 16f, 10f) };
		s.title = SpriteObj("title", root, new Vector3(-12f, 4f, 0f), 4f, 1f).gameObject;
		s.coinsPatch = SpriteObj("coinsPatch", root, new Vector3(5.5f, 8f, 0f), 3f, 0.8f).gameObject;
		s.coinsText = Label("coinsText", root, 0.84f, 2f);
		s.cashBgs = Obj("cashBgs", root, new Vector3(0f, -10f, 0f));
		string[] products = { "Buy_NoAds", "Buy_30000", "Buy_60000", "Buy_100000", "Buy_150000" };
		s.BuyPrices = new GUIText[products.Length];
		for (int i = 0; i < products.Length; i++)
		{
			float x = -4.8f + 2.4f * i;
			Box(SpriteObj(products[i], s.cashBgs, new Vector3(x, 0f, 0f), 2f, 3f).gameObject, new Vector3(2f, 3f, 0.2f));
			s.BuyPrices[i] = Label("Price_" + products[i], root, 0.5f + x / 16f, 0.25f);
		}
	}
}
