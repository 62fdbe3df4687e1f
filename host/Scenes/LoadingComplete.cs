// The host's builder for the Loading and levelcomplete scenes.
using UnityEngine;

public static partial class Scenes
{
	static void LoadingScreen()
	{
		MainCamera(new Vector3(0f, 0f, -10f));
		Obj("Loading").AddComponent<Loading>();
		// The wheel keeps itself across scenes (DontDestroyOnLoad); one is enough.
		if (Object.FindObjectOfType<AsyncLevelLoadingAnim>() == null)
		{
			AsyncLevelLoadingAnim a = Obj("AsyncLevelLoadingAnim").AddComponent<AsyncLevelLoadingAnim>();
			a.wheel = Obj("wheel", a.gameObject);
		}
	}

	// Click pixels, once the buttons have slid in (0.5 s): home (446, 369), more games (830, 369).
	// GameWin sizes and places them; title and board start where its tweens expect.
	static void LevelComplete()
	{
		Orthographic();
		GameConfigs();
		GameWin g = Obj("GameWin").AddComponent<GameWin>();
		GameObject root = g.gameObject;
		g.sr = new[] { SpriteObj("levelcompleteBG", root, new Vector3(0f, 0f, 1f), 16f, 10f) };
		g.gskin = new GUISkin();
		g.title = Tex("title", root, -1f, 0.8f);
		g.homeGui2 = Tex("homeGui2", root, 0f, 0f);
		g.moreGui = Tex("moreGui", root, 0f, 0f);
		g.boardGui = Tex("boardGui", root, 0f, 0f);
		g.boardGui.color = new Color(0.5f, 0.5f, 0.5f, 0f);
	}
}
