// The host's builder for the MenuPage scene: the menu, its mode panel and quit dialog, the daily reward, the later version's panels and the sounds.
using UnityEngine;
using UnityEngine.UI;

public static partial class Scenes
{
	// Click pixels (viewport position times 1280 x 800; the insets are centred there):
	//   menu: play (640, 360), store (384, 240), more games (896, 240), settings (1152, 80), share (128, 680),
	//         achievements (960, 680), leaderboard (1152, 680), sign in / sign out (128, 80)
	//   mode panel, once play has tweened it in: arcade (640, 480), classic (640, 360), time attack (640, 240)
	//   quit dialog, 0.2 s after Escape: yes (512, 360), no (768, 360)
	//   daily reward: claim (640, 160)
	//   UI buttons: send Tween_GameMode GameMode_In|GameMode_Out, send Tween_Credits Packs_In|Packs_Out
	static void Menu()
	{
		MainCamera(new Vector3(0f, 0f, -3f)).gameObject.AddComponent<RandomCameraPos>();
		if (SoundsManager.myScript == null) Sounds();
		Obj("TestTimer").AddComponent<TestTimer>();
		Obj("TestTimer1").AddComponent<TestTimer1>();
		GameConfigs();

		GameObject root = Obj("MenuPage");
		root.AddComponent<TempPlayerPrfForUnityAd>();
		MenuPage m = root.AddComponent<MenuPage>();
		m.ScreenWidth = W;
		m.ScreenHeight = H;
		m.bg = Tex("bg", root, 0.5f, 0.5f);
		m.title = Tex("title", root, 0.5f, 0.8f, 600, 120);
		m.play = Tex("play", root, 0.5f, 0.45f, 240, 160);
		m.store = Tex("store", root, 0.3f, 0.3f);
		m.moregames = Tex("moregames", root, 0.7f, 0.3f);
		m.settingsbutton = Tex("settingsbutton", root, 0.9f, 0.1f);
		m.fb = Tex("fb", root, 0.1f, 0.85f);
		m.achievements = Tex("achievements", root, 0.75f, 0.85f);
		m.leaderboard = Tex("leaderboard", root, 0.9f, 0.85f);
		m.gsignin = Tex("gsignin", root, 0.1f, 0.1f, 128, 128);
		m.gsignout = Tex("gsignout", root, 0.1f, 0.1f, 128, 128);
		m.gplus = Obj("gplus", root, new Vector3(0.5f, 0f, 0f));
		m.gplus.AddComponent<PlusButtonsAPIExample>();
		// The mode panel waits off screen; ModeTweening brings it to x 0.5 (buttons) and y 0.5 / 0.87 (panel, title).
		m.mbg = Tex("mbg", root, 0.5f, -10f, 800, 560);
		m.mtitle = Tex("mtitle", root, 0.5f, 10f, 500, 100);
		m.arcade = Tex("arcade", root, -10f, 0.6f, 320, 90);
		m.classic = Tex("classic", root, -10f, 0.45f, 320, 90);
		m.timeattack = Tex("timeattack", root, -10f, 0.3f, 320, 90);
		// MenuPage.Awake moves the quit dialog to y 10 and ShowQuit back to 0; yes and no go with it.
		m.quitmain = Obj("quitmain", root);
		m.yes = Tex("yes", m.quitmain, 0.4f, 0.45f, 200, 100);
		m.no = Tex("no", m.quitmain, 0.6f, 0.45f, 200, 100);

		DailyReward d = Obj("DailyReward").AddComponent<DailyReward>();
		GameObject daily = d.gameObject;
		d.ScreenWidth = W;
		d.ScreenHeight = H;
		d.blackbg = Tex("blackbg", daily, 0.5f, 0.5f);
		d.pos = new float[7];
		d.daytex = new GUITexture[7];
		d.effectpos = new Vector3[7];
		for (int i = 0; i < 7; i++)
		{
			d.pos[i] = 0.14f + 0.12f * i;
			d.daytex[i] = Tex("day" + (i + 1), daily, d.pos[i], 0.55f, 120, 120);
			d.daytex[i].color = new Color(0.5f, 0.5f, 0.5f, 0.2f);
			d.effectpos[i] = new Vector3(d.pos[i], 0.55f, 0f);
		}
		d.totalcoinsadded = new[] { 100, 200, 300, 400, 500, 750, 1000 };
		d.today = Tex("today", daily, -1f, 0.47f, 140, 140);
		d.claim = Tex("claim", daily, 0.5f, 0.2f, 240, 80);
		d.effect = coinEffect;

		GameObject alpha = Backdrop();
		Tween_GameMode g = Obj("Tween_GameMode").AddComponent<Tween_GameMode>();
		g.AlphaBG = alpha;
		g.Panel_Pack = UIImage("Panel_GameMode", g.gameObject, 0f).gameObject;
		g.Packs = new[] { UIImage("Pack_Arcade", g.Panel_Pack, 0f).gameObject, UIImage("Pack_TimeAttack", g.Panel_Pack, 0f).gameObject, UIImage("Pack_Classic", g.Panel_Pack, 0f).gameObject };
		g.Btn_Close = UIImage("Btn_CloseGameMode", g.gameObject, 0f).gameObject;
		Tween_Credits c = Obj("Tween_Credits").AddComponent<Tween_Credits>();
		c.AlphaBG = alpha;
		c.Panel_Pack = UIImage("Panel_Credits", c.gameObject, 0f).gameObject;
		UIText("Text_Credits", c.Panel_Pack, "Archery").gameObject.AddComponent<ColorChange>().Is_Text = true;
		c.Btn_Close = UIImage("Btn_CloseCredits", c.gameObject, 0f).gameObject;
	}

	// The dimming backdrop behind popups: off and clear until a panel fades it in.
	static GameObject Backdrop()
	{
		Image im = UIImage("AlphaBG", null, 1f, false);
		im.color = new Color(0f, 0f, 0f, 0f);
		im.enabled = false;
		im.gameObject.AddComponent<AlphaScript>();
		return im.gameObject;
	}

	// The sound objects of the menu, the game and its panels; SoundsManager keeps them across scenes.
	static void Sounds()
	{
		SoundsManager s = Obj("SoundsManager").AddComponent<SoundsManager>();
		GameObject go = s.gameObject;
		s.Sound_Button = SoundObj("Sound_Button", go);
		s.ModPop = SoundObj("ModPop", go);
		s.SoundThemeSel = SoundObj("SoundThemeSel", go);
		s.Sound_PlayBg = SoundObj("Sound_PlayBg", go);
		s.SoundsAmb = new GameObject[4];
		for (int i = 0; i < 4; i++) s.SoundsAmb[i] = SoundObj("SoundAmb" + (i + 1), go);
		s.WowSounds = new GameObject[4];
		for (int i = 0; i < 4; i++) s.WowSounds[i] = SoundObj("Wow" + (i + 1), go);
		s.AppleFellDown = SoundObj("AppleFellDown", go);
		s.Sound_LC = SoundObj("Sound_LC", go);
		s.Sound_LF = SoundObj("Sound_LF", go);
		s.Star1Sound = SoundObj("Star1Sound", go);
		s.Star2Sound = SoundObj("Star2Sound", go);
		s.Star3Sound = SoundObj("Star3Sound", go);
	}
}
