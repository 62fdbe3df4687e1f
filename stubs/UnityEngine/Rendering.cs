// Stand-in for the Unity engine (UnityEngine): Camera (projection math), GUITexture, GUIText, GUI labels, TextMesh, renderers, sprites, textures and materials. Nothing is drawn: this is the state a screen would show.
using System;

namespace UnityEngine
{
	public enum FilterMode { Point = 0, Bilinear = 1, Trilinear = 2 }
	public enum TextAnchor { UpperLeft = 0, UpperCenter, UpperRight, MiddleLeft, MiddleCenter, MiddleRight, LowerLeft, LowerCenter, LowerRight }
	public enum TextAlignment { Left = 0, Center = 1, Right = 2 }
	public enum FontStyle { Normal = 0, Bold = 1, Italic = 2, BoldAndItalic = 3 }

	public class Camera : Behaviour
	{
		public float fieldOfView = 60f;
		public float nearClipPlane = 0.3f;
		public float farClipPlane = 1000f;
		public float depth;
		public bool orthographic;
		public float orthographicSize = 5f;
		public Color backgroundColor = new Color(0.19f, 0.3f, 0.47f, 0f);
		public int cullingMask = -1;
		float aspectOverride = -1f;

		public float aspect { get => aspectOverride > 0f ? aspectOverride : (float)Screen.width / Screen.height; set => aspectOverride = value; }
		public void ResetAspect() => aspectOverride = -1f;
		public int pixelWidth => Screen.width;
		public int pixelHeight => Screen.height;

		// The enabled camera on an active object tagged "MainCamera" (the first one created).
		public static Camera main
		{
			get
			{
				foreach (Component c in Engine.components)
					if (c is Camera cam && !cam.destroyed && cam.enabled && cam.go != null && cam.go.tag == "MainCamera" && cam.go.activeInHierarchy && !cam.go.IsAsset) return cam;
				return null;
			}
		}

		float HalfHeight(float distance) => orthographic ? orthographicSize : distance * (float)Math.Tan(fieldOfView * Math.PI / 360.0);

		// Camera space: x right, y up, z the distance along the camera's forward axis (scale ignored).
		Vector3 ToCamera(Vector3 world) => Quaternion.Inverse(transform.rotation) * (world - transform.position);
		Vector3 ToWorld(Vector3 local) => transform.position + transform.rotation * local;

		public Vector3 WorldToViewportPoint(Vector3 position)
		{
			Vector3 p = ToCamera(position);
			float hh = HalfHeight(p.z), hw = hh * aspect;
			return new Vector3(0.5f + 0.5f * p.x / hw, 0.5f + 0.5f * p.y / hh, p.z);
		}
		public Vector3 WorldToScreenPoint(Vector3 position) => ViewportToScreenPoint(WorldToViewportPoint(position));

		public Vector3 ViewportToWorldPoint(Vector3 position)
		{
			float hh = HalfHeight(position.z), hw = hh * aspect;
			return ToWorld(new Vector3((position.x * 2f - 1f) * hw, (position.y * 2f - 1f) * hh, position.z));
		}
		public Vector3 ScreenToWorldPoint(Vector3 position) => ViewportToWorldPoint(ScreenToViewportPoint(position));

		public Vector3 ScreenToViewportPoint(Vector3 position) => new Vector3(position.x / pixelWidth, position.y / pixelHeight, position.z);
		public Vector3 ViewportToScreenPoint(Vector3 position) => new Vector3(position.x * pixelWidth, position.y * pixelHeight, position.z);

		// The ray starts on the near plane, as in Unity.
		public Ray ViewportPointToRay(Vector3 position)
		{
			Vector3 near = ViewportToWorldPoint(new Vector3(position.x, position.y, nearClipPlane));
			Vector3 dir = orthographic ? transform.forward : near - transform.position;
			return new Ray(near, dir);
		}
		public Ray ScreenPointToRay(Vector3 position) => ViewportPointToRay(ScreenToViewportPoint(position));
	}

	public class GUIElement : Behaviour
	{
		// Screen pixels: the viewport position (transform.position x, y) times the screen size, plus the pixel inset.
		public virtual Rect GetScreenRect() => new Rect(transform.position.x * Screen.width, transform.position.y * Screen.height, 0f, 0f);
		public Rect GetScreenRect(Camera camera) => GetScreenRect();
		public bool HitTest(Vector3 screenPosition) => GetScreenRect().Contains(screenPosition);
		public bool HitTest(Vector3 screenPosition, Camera camera) => HitTest(screenPosition);
	}

	public class GUITexture : GUIElement
	{
		public Color color = new Color(0.5f, 0.5f, 0.5f, 0.5f);
		public Texture texture;
		public Rect pixelInset;

		public override Rect GetScreenRect()
		{
			Vector3 p = transform.position;
			return new Rect(p.x * Screen.width + pixelInset.x, p.y * Screen.height + pixelInset.y, pixelInset.width, pixelInset.height);
		}
	}

	public class GUIText : GUIElement
	{
		public string text = "";
		public int fontSize;
		public Color color = Color.white;
		public TextAnchor anchor = TextAnchor.UpperLeft;
		public TextAlignment alignment = TextAlignment.Left;
		public FontStyle fontStyle = FontStyle.Normal;
		public Vector2 pixelOffset;
		public Font font;
		Material mat;

		public Material material { get => mat ?? (mat = new Material()); set => mat = value; }
		internal override void EngineCloned(Component original) { if (mat != null) mat = new Material(mat); }
	}

	public class GUIStyle
	{
		public int fontSize;
		public TextAnchor alignment = TextAnchor.UpperLeft;
		public FontStyle fontStyle = FontStyle.Normal;
		public bool wordWrap;
		public Font font;
	}

	public class GUISkin : Object
	{
		public GUIStyle label = new GUIStyle();
		public GUIStyle button = new GUIStyle();
		public Font font;
		public GUISkin() { name = "GUISkin"; }
	}

	public static class GUI
	{
		static GUISkin current;
		static readonly GUISkin defaultSkin = new GUISkin { name = "Default" };

		public static GUISkin skin { get => current ? current : defaultSkin; set => current = value; }
		public static Color color { get; set; } = Color.white;

		// What the last GUI.Label showed (nothing is drawn).
		public static string LastLabel { get; private set; }
		public static Rect LastLabelRect { get; private set; }

		public static void Label(Rect position, string text) => Label(position, text, skin.label);
		public static void Label(Rect position, string text, GUIStyle style)
		{
			LastLabel = text;
			LastLabelRect = position;
		}

		internal static void ResetState()
		{
			current = null;
			color = Color.white;
			LastLabel = null;
			LastLabelRect = new Rect();
		}
	}

	public class Font : Object
	{
		public Font() { name = "Arial"; }
		public Font(string name) { this.name = name; }
	}

	public class TextMesh : Component
	{
		public string text = "";
		public Color color = Color.white;
		public int fontSize;
		public float characterSize = 1f;
		public TextAnchor anchor = TextAnchor.UpperLeft;
		public TextAlignment alignment = TextAlignment.Left;
		public Font font;
	}

	public class Material : Object
	{
		public Color color = Color.white;
		public Texture mainTexture;

		public Material() { name = "Default-Material"; }
		public Material(Material source) { name = source.name; color = source.color; mainTexture = source.mainTexture; }
	}

	public class Renderer : Component
	{
		public bool enabled = true;
		Material mat;

		public Material material { get => mat ?? (mat = new Material()); set => mat = value; }
		public Material sharedMaterial { get => material; set => mat = value; }
		public Material[] materials { get => new[] { material }; set => mat = value != null && value.Length > 0 ? value[0] : null; }
		internal override void EngineCloned(Component original) { if (mat != null) mat = new Material(mat); }
	}

	public class MeshRenderer : Renderer { }

	public class SpriteRenderer : Renderer
	{
		public Sprite sprite;
		public Color color = Color.white;
		public bool flipX;
		public bool flipY;
	}

	public class Texture : Object
	{
		public int width;
		public int height;
		public FilterMode filterMode = FilterMode.Bilinear;
	}

	public class Texture2D : Texture
	{
		public Texture2D(int width, int height) { this.width = width; this.height = height; name = "Texture2D"; }
	}

	// Blank placeholder art: a name, a size in world units (bounds) and a matching blank texture at 100 pixels per unit.
	public class Sprite : Object
	{
		public Texture2D texture { get; private set; }
		public Bounds bounds { get; private set; }
		public Rect rect { get; private set; }
		public float pixelsPerUnit { get; private set; } = 100f;

		public Sprite(string name) : this(name, 1f, 1f) { }
		public Sprite(string name, float width, float height)
		{
			this.name = name;
			texture = new Texture2D(Math.Max(1, (int)(width * 100f)), Math.Max(1, (int)(height * 100f))) { name = name };
			bounds = new Bounds(Vector3.zero, new Vector3(width, height, 0f));
			rect = new Rect(0f, 0f, texture.width, texture.height);
		}

		public static Sprite Create(Texture2D texture, Rect rect, Vector2 pivot) => Create(texture, rect, pivot, 100f);
		public static Sprite Create(Texture2D texture, Rect rect, Vector2 pivot, float pixelsPerUnit)
		{
			Sprite s = new Sprite(texture != null ? texture.name : "Sprite", rect.width / pixelsPerUnit, rect.height / pixelsPerUnit);
			if (texture != null) s.texture = texture;
			s.rect = rect;
			s.pixelsPerUnit = pixelsPerUnit;
			return s;
		}
	}

	public class ParticleSystem : Component
	{
		public bool isPlaying { get; private set; }
		public void Play() => isPlaying = true;
		public void Stop() => isPlaying = false;
	}
}
