// The host's scene builders (Unity's scene data and Inspector values): the entry point, shared helpers, prefabs and clips.
using UnityEngine;
using UnityEngine.UI;

public static partial class Scenes
{
	const int W = 1280, H = 800;

	public static void RegisterAll()
	{
		RegisterPrefabs();
		EngineHost.RegisterScene("MenuPage", Menu);
		EngineHost.RegisterScene("SettingPage", Settings);
		EngineHost.RegisterScene("StorePage", StoreScene);
		EngineHost.RegisterScene("SelectLevel", ArcadeLevels);
		EngineHost.RegisterScene("SelectLevelTimeMode", TimeModeLevels);
		EngineHost.RegisterScene("Character", CharacterChoice);
		EngineHost.RegisterScene("CharacterSelection", () => BowChoice(true));
		EngineHost.RegisterScene("upgrade", () => BowChoice(false));
		EngineHost.RegisterScene("Loading", LoadingScreen);
		EngineHost.RegisterScene("InGame", InGame);
		EngineHost.RegisterScene("levelcomplete", LevelComplete);
	}

	// Resources.Load paths: the prefabs and the clips played at a point.
	static void RegisterPrefabs()
	{
		Resources.Register("arr", Arrow("arr"));
		Resources.Register("arrMe", Arrow("arrMe"));
		GameObject apple = new GameObject("AppleEffect");
		apple.AddComponent<NcParticleSystem>();
		apple.AddComponent<HandleEffect>();
		apple.AddComponent<DestroyMe>().time = 2f;
		Resources.Register("AppleEffect", apple);
		foreach (string name in new[] { "AppleEffectPr", "BloodEffect", "BloodFlood", "bottleBlast_brown", "Explosion" })
			Resources.Register(name, new GameObject(name));
		foreach (string name in new[] { "HitPerson", "LEVELFAIL", "HitApple" })
			Resources.Register(name, Clip(name));
		// Not loaded by path: the daily reward's coin burst, a prefab its Inspector field holds (registering takes it out of the scene).
		coinEffect = new GameObject("CoinEffect");
		coinEffect.AddComponent<DestroyMe>().time = 2f;
		Resources.Register("CoinEffect", coinEffect);
	}

	static GameObject coinEffect;

	// Kinematic until the script that spawns it lets it fly; scripts know the shot only by its clone name, "arr(Clone)".
	static GameObject Arrow(string name)
	{
		GameObject go = new GameObject(name);
		go.AddComponent<Rigidbody>().isKinematic = true;
		go.AddComponent<BoxCollider>().size = new Vector3(0.1f, 0.1f, 0.1f);
		return go;
	}

	static GameObject Obj(string name, GameObject parent = null, Vector3? pos = null, bool active = true)
	{
		GameObject go = new GameObject(name);
		if (parent != null) go.transform.parent = parent.transform;
		go.transform.localPosition = pos ?? Vector3.zero;
		if (!active) go.SetActive(false);
		return go;
	}

	// A GUITexture at viewport (x, y) with its pixelInset centred there, so it is hit at pixel (x * W, y * H).
	// w and h stay 0 where the script sizes it.
	static GUITexture Tex(string name, GameObject parent, float x, float y, float w = 0f, float h = 0f)
	{
		GUITexture t = Obj(name, parent, new Vector3(x, y, 0f)).AddComponent<GUITexture>();
		t.pixelInset = new Rect(-w / 2f, -h / 2f, w, h);
		return t;
	}

	static GUIText Label(string name, GameObject parent, float x, float y, string text = "")
	{
		GUIText t = Obj(name, parent, new Vector3(x, y, 0f)).AddComponent<GUIText>();
		t.text = text;
		return t;
	}

	static Text UIText(string name, GameObject parent, string text = "")
	{
		Text t = Obj(name, parent).AddComponent<Text>();
		t.text = text;
		return t;
	}

	static Image UIImage(string name, GameObject parent, float scale = 1f, bool active = true)
	{
		GameObject go = Obj(name, parent, null, active);
		go.transform.localScale = new Vector3(scale, scale, 1f);
		return go.AddComponent<Image>();
	}

	// Unity's AudioSource plays on awake by default; only music does here.
	static AudioSource Sound(GameObject go, string clip, bool music = false)
	{
		AudioSource s = go.AddComponent<AudioSource>();
		s.clip = Clip(clip);
		s.playOnAwake = s.loop = music;
		return s;
	}

	static GameObject SoundObj(string name, GameObject parent) { GameObject go = Obj(name, parent); Sound(go, name); return go; }

	static AudioClip Clip(string name) => new AudioClip(name);

	static Sprite Art(string name, float w = 1f, float h = 1f) => new Sprite(name, w, h);

	static SpriteRenderer SpriteObj(string name, GameObject parent, Vector3 pos, float w = 1f, float h = 1f)
	{
		SpriteRenderer r = Obj(name, parent, pos).AddComponent<SpriteRenderer>();
		r.sprite = Art(name, w, h);
		return r;
	}

	static Camera Orthographic(float size = 5f)
	{
		Camera cam = MainCamera(new Vector3(0f, 0f, -10f));
		cam.orthographic = true;
		cam.orthographicSize = size;
		return cam;
	}

	static BoxCollider Box(GameObject go, Vector3 size, bool trigger = false)
	{
		BoxCollider c = go.AddComponent<BoxCollider>();
		c.size = size;
		c.isTrigger = trigger;
		return c;
	}

	static SphereCollider TriggerBall(GameObject go, float radius)
	{
		SphereCollider c = go.AddComponent<SphereCollider>();
		c.radius = radius;
		c.isTrigger = true;
		return c;
	}

	static Camera MainCamera(Vector3 pos, GameObject parent = null)
	{
		GameObject go = Obj("Main Camera", parent, pos);
		go.tag = "MainCamera";
		return go.AddComponent<Camera>();
	}

	// The game's name and share text, for the screens that share or show ads.
	static void GameConfigs()
	{
		gameConfigs c = Obj("gameConfigs").AddComponent<gameConfigs>();
		c.gameName = "Archery";
		c.description = "Shoot the apples off without hitting the man. Can you clear every level?";
	}
}
