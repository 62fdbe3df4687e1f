// The host's builder for the InGame scene (Unity's scene data and Inspector values): player, bow, GameController's screen, GameManager's managers and panels.
using UnityEngine;
using UnityEngine.UI;

public static partial class Scenes
{
	// Click pixels: pause (1195, 712); on the pause screen close (896, 544), home (371, 280), reset (550, 280),
	// more games (730, 280); level 1's help popup goes at any tap. A shot: down anywhere else, wait 0.5 s (the bow
	// reaches bowShaking), up; dragging between them moves the aim (up/down, left/right). Without a drag the shot
	// lands on the first apple.
	// UI buttons of the later screens: send GameManager Load_ArcadeMode|Load_PracticeMode|LoadScene NAME,
	// send Tween_LF AddTime|SaveChar|AddArrows.
	static void InGame()
	{
		// The level selects store "Level" before InGame loads; opened on its own, InGame plays level 1.
		if (PlayerPrefs.GetInt("Level") < 1)
			PlayerPrefs.SetInt("Level", 1);
		int n = System.Math.Min(PlayerPrefs.GetInt("Level"), 30);
		GameObject level = Level(n);

		// The player on its stand: arr sits arrowHeight above the first apple, as GameController's raycast expects.
		Vector3 apple = FirstApple(n), arrPos = new Vector3(0f, apple.y + ArrowHeight(n), 0f);
		GameObject player = Obj("Player");
		Camera cam = MainCamera(arrPos + new Vector3(0.8f, 0.3f, 0f), player);
		cam.gameObject.AddComponent<PlayerCamera>();
		cam.transform.LookAt(apple);
		GameObject bow = Obj("bowarrow1", player, arrPos);
		Animator anim = bow.AddComponent<Animator>();
		anim.AddTransition("idle", "handUp", true, "handUpAnim");
		anim.AddTransition("wrongShoot", "handUp", true, "handUpAnim");
		anim.AddTimedTransition("handUpAnim", 0.5f, "bowShaking");
		anim.AddTransition("handUpAnim", "wrongShoot", true, "wrongShoot");
		anim.AddTransition("idle", "wrongShoot", true, "wrongShoot");
		anim.AddTransition("bowShaking", "handDown", true, "handDownAnim");
		anim.AddTimedTransition("handDownAnim", 0.5f, "idle");
		anim.AddTransition("handDownAnim", "makeReady", true, "idle");
		anim.Play("idle");
		bow.AddComponent<BowSwitcher>();
		for (int i = 1; i <= 6; i++) Obj("bow" + i, bow).AddComponent<MeshRenderer>();
		Obj("arr", bow);

		// The aim: the camera looks at mainAim; the arrow flies toward targetPoint, lifted for the drop over the distance.
		int bowNo = BowSwitcher.currentBow == 0 && MenuPage.classicMode ? 1 : BowSwitcher.currentBow;
		GameObject mainAim = Obj("mainAim", null, apple);
		Obj("targetPoint", mainAim, new Vector3(0f, Lift(arrPos, apple, BowStrength(bowNo) * Time.fixedDeltaTime), 0f));
		GameController gc = Obj("GameController").AddComponent<GameController>();
		// Facing down the range: the raycast for the finishing shot runs along its forward from arrowHeight below arr.
		gc.transform.LookAt(new Vector3(-1f, 0f, 0f));
		gc.mainAim = mainAim;
		gc.LookAts = Obj("LookAts", null, apple).transform;
		gc.valSign = 1f;
		gc.applemask = 1 << AppleLayer;
		Tex("PauseButton", null, 0f, 0f);
		Tex("timebg", null, 0f, 0f);
		Label("TimerText", null, 0f, 0f);
		Tex("arrowcountimg", null, 0f, 0f);
		Label("arrowcount", null, 0f, 0f);
		Obj("arroww");
		// Classic mode shoots only while this sits right of x 0.8.
		Obj("Nextlevel", null, new Vector3(0.9f, 0.1f, 0f));
		Tex("blackbg", null, 0.5f, 0.5f, W, H).color = new Color(0f, 0f, 0f, 0f);
		Tex("pausescreenbg", null, 0.5f, 0.5f, 640, 420).enabled = false;
		Tex("closebtn", null, 0.7f, 0.68f, 96, 96).enabled = false;
		Tex("homebtn", null, 0.29f, 0.35f, 128, 128).enabled = false;
		Tex("resetbtn", null, 0.43f, 0.35f, 128, 128).enabled = false;
		Tex("moregamesbtn", null, 0.57f, 0.35f, 128, 128).enabled = false;
		Tex("helppopup", null, 0.5f, 0.5f, 800, 500).enabled = false;
		GameObject other = Obj("otherCam", null, apple + new Vector3(3f, 0.5f, 2f));
		other.tag = "otherCam";
		other.AddComponent<Camera>().transform.LookAt(apple);
		GameObject score = Obj("ScoreClip");
		Obj("Score", score).AddComponent<TextMesh>();
		Obj("StatusCheck").AddComponent<StatusCheck>();

		soundcontroller sc = Obj("soundclipps").AddComponent<soundcontroller>();
		Sound(sc.gameObject, "menumiddle");
		sc.menumiddle = Clip("menumiddle");
		sc.levelcompletesound = Clip("levelcomplete");
		sc.levelfailsound = Clip("levelfail");
		sc.bowpullsound = Clip("bowpull");
		sc.bowreleasesound = Clip("bowrelease");
		sc.arrowhitsound = Clip("arrowhit");
		sc.bottleblastsound = Clip("bottleblast");
		sc.potblast = Clip("potblast");
		GameObject bg = Obj("soundbg");
		Sound(bg, "gamemusic").loop = true;
		bg.AddComponent<soundcontrollerBG>().soundbg = bg.GetComponent<AudioSource>().clip;
		GameObject beep = Obj("beepcontrol");
		Sound(beep, "beep");
		beep.AddComponent<beepcontrol>();

		Managers(n, level, player, apple);

		Text_Up up = Obj("Text_Up").AddComponent<Text_Up>();
		GUIText upText = up.gameObject.AddComponent<GUIText>();
		up.MainText = PopText("Text_UpClone1");
		up.MainText2 = PopText("Text_UpClone2");
		TextSizer sizer = up.gameObject.AddComponent<TextSizer>();
		sizer.Value = 50;
		sizer.Texts = new[] { upText, up.MainText.GetComponent<GUIText>(), up.MainText2.GetComponent<GUIText>() };
	}

	// A "+1" that Text_Up clones; the clone springs up and removes itself.
	static GameObject PopText(string name)
	{
		GameObject go = Label(name, null, 0.5f, 0.5f, "+1").gameObject;
		go.AddComponent<TextUPtween>().Is_Pos1 = true;
		go.SetActive(false);
		return go;
	}

	// GameManager and what it, LevelManager, Tween_LC and Tween_LF use. Only the level being played is in the scene,
	// so the per-level object arrays hold it (and the player's place) at its index alone.
	static void Managers(int n, GameObject level, GameObject player, Vector3 apple)
	{
		AdsManager ads = Obj("AdsManager").AddComponent<AdsManager>();
		ads.levelCompleteAdDelay = 1f;
		ads.levelFailAdDelay = 1f;
		PlayGameServicesHandler pgs = Obj("PlayGameServicesHandler").AddComponent<PlayGameServicesHandler>();
		pgs.AchievementIds = new[] { "CgkI_level2", "CgkI_level3", "CgkI_level5", "CgkI_level7", "CgkI_level9" };
		pgs.LeaderBoardId = "CgkI_levels";
		Obj("ScreenCapture").AddComponent<ScreenCapture>();
		Obj("ArrowStuck").AddComponent<ArrowStuck>();
		GameObject alpha = Backdrop();

		LevelManager lm = Obj("LevelManager").AddComponent<LevelManager>();
		lm.LevelTargetsCount = new int[30];
		lm._iLevelScore = new int[30];
		for (int i = 0; i < 30; i++)
		{
			lm.LevelTargetsCount[i] = Apples(i + 1);
			lm._iLevelScore[i] = 500 + 100 * i;
		}
		lm.LevelArrowCount = (int[])LevelArrows.Clone();
		lm.LevelTime = (float[])LevelSeconds.Clone();
		lm.LevelPos_Arcade = new GameObject[30];
		lm.LevelPos_Arcade[n - 1] = Obj("LevelPos", null, player.transform.position);
		lm.Levels_Arcade = new GameObject[30];
		lm.Levels_Arcade[n - 1] = level;
		lm.Panel_Timer = Panel("Timer");
		lm.Panel_ArrowCount = Panel("ArrowCount");
		lm.Panel_Target = Panel("Target");
		lm.Panel_Distace = Panel("Distace");
		Obj("TimerScript").AddComponent<TimerScript>();
		Mode_Practise mp = Obj("Mode_Practise").AddComponent<Mode_Practise>();
		mp.DistancePos = new GameObject[3];
		for (int i = 0; i < 3; i++) mp.DistancePos[i] = Obj("PracticePos" + (i + 1), null, player.transform.position + new Vector3(6f * i, 0f, 0f));

		GameObject gmo = Obj("GameManager");
		gmo.tag = "GameManager";
		GameManager gm = gmo.AddComponent<GameManager>();
		gm.PlayerObj = player;
		gm.AlphaBG = alpha;
		gm.PopUp_Practice = UIImage("PopUp_Practice", gmo, 0f).gameObject;
		gm.PopUp_LevelTarget = UIImage("PopUp_LevelTarget", gmo, 0f).gameObject;
		gm.Text_ArrowC = UIText("Text_ArrowC", gm.PopUp_LevelTarget);
		gm.Text_LevelC = UIText("Text_LevelC", gm.PopUp_LevelTarget);
		gm.Text_TargetC = UIText("Text_TargetC", gm.PopUp_LevelTarget);
		gm.Bows = new GameObject[6];
		for (int i = 0; i < 6; i++) gm.Bows[i] = Obj("PlayerBow" + (i + 1), player);
		gm.PracticeObj = Obj("PracticeObj", null, apple + new Vector3(0f, -0.4f, 4f), false);

		// The later screens' buttons rise to y 90 (93) and their panels grow from 0.
		Tween_LC lc = Obj("Tween_LC").AddComponent<Tween_LC>();
		GameObject lco = lc.gameObject;
		lc.AlphaBG = alpha;
		lc.Btn_Retry = UIImage("LC_Retry", lco).gameObject;
		lc.Btn_Home = UIImage("LC_Home", lco).gameObject;
		lc.Btn_Mg = UIImage("LC_Mg", lco).gameObject;
		lc.Btn_Share = UIImage("LC_Share", lco).gameObject;
		lc.Btn_Like = UIImage("LC_Like", lco).gameObject;
		foreach (GameObject b in new[] { lc.Btn_Retry, lc.Btn_Home, lc.Btn_Mg, lc.Btn_Share, lc.Btn_Like }) b.transform.position = new Vector3(0f, -200f, 0f);
		lc.Btn_Video = UIImage("LC_Video", lco, 0f).gameObject;
		lc.Panel_LF = UIImage("Panel_LC", lco, 0f).gameObject;
		lc.Ttl_LF = UIImage("Ttl_LC", lco, 0f).gameObject;
		lc.Text_LevelScore = UIText("Text_LevelScore", lc.Panel_LF);
		lc.im_Stars = new[] { UIImage("Star1", lc.Panel_LF, 0f), UIImage("Star2", lc.Panel_LF, 0f), UIImage("Star3", lc.Panel_LF, 0f) };

		Tween_LF lf = Obj("Tween_LF").AddComponent<Tween_LF>();
		GameObject lfo = lf.gameObject;
		lf.AlphaBG = alpha;
		lf.Btn_Home = UIImage("LF_Home", lfo).gameObject;
		lf.Btn_Mg = UIImage("LF_Mg", lfo).gameObject;
		lf.Btn_Home.transform.position = lf.Btn_Mg.transform.position = new Vector3(0f, -200f, 0f);
		lf.Panel_LF = UIImage("Panel_LF", lfo, 0f).gameObject;
		lf.Panel_LF.AddComponent<LevelFailed>();
		UIText("Text_FailReason", lf.Panel_LF);
		lf.Ttl_LF = UIImage("Ttl_LF", lfo, 0f).gameObject;
		lf.ShareImge = UIImage("LF_Share", lfo, 0f).gameObject;
		lf.Panel_ArrowVideo = UIImage("Panel_ArrowVideo", lfo, 0f).gameObject;
		lf.Panel_TimeVideo = UIImage("Panel_TimeVideo", lfo, 0f).gameObject;
		lf.Panel_CharVideo = UIImage("Panel_CharVideo", lfo, 0f).gameObject;
	}

	// A later-version HUD panel with its text; GameManager shows the ones its mode needs.
	static GameObject Panel(string name)
	{
		GameObject go = UIImage("Panel_" + name, null, 1f, false).gameObject;
		UIText("Text_" + name, go);
		return go;
	}
}
