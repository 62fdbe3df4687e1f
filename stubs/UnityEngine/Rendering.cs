// Stand-in for the Unity engine (UnityEngine): Camera (projection math), GUITexture, GUIText, GUI labels, TextMesh, renderers, sprites, textures and materials. Nothing is drawn: this is the state a screen would show.
using System;

namespace UnityEngine
{
	public enum FilterMode { Point = 0, Bilinear = 1 }

	public class Camera : Behaviour
	{
		public float fieldOfView = 60f;
		public float nearClipPlane = 0.3f;
		public float depth;
		public bool orthographic;
		public float orthographicSize = 5f;

		public float aspect => (float)Screen.width / Screen.height;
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

		public Vector3 ViewportToWorldPoint(Vector3 position)
		{
			float hh = HalfHeight(position.z), hw = hh * aspect;
			return ToWorld(new Vector3((position.x * 2f - 1f) * hw, (position.y * 2f - 1f) * hh, position.z));
		}

		public Vector3 ScreenToViewportPoint(Vector3 position) => new Vector3(position.x / pixelWidth, position.y / pixelHeight, position.z);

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
	}

	public class GUITexture : GUIElement
	{
		public Color color = new Color(0.5f, 0.5f, 0.5f, 0.5f);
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
	}

	public class GUIStyle
	{
		public int fontSize;
	}

	public class GUISkin : Object
	{
		public GUIStyle label = new GUIStyle();
		public GUISkin() { name = "GUISkin"; }
	}

	public static class GUI
	{
		static GUISkin current;
		static readonly GUISkin defaultSkin = new GUISkin { name = "Default" };

		public static GUISkin skin { get => current ? current : defaultSkin; set => current = value; }

		// Nothing is drawn.
		public static void Label(Rect position, string text) => Label(position, text, skin.label);
		public static void Label(Rect position, string text, GUIStyle style) { }

		internal static void ResetState()
		{
			current = null;
		}
	}

	public class TextMesh : Component
	{
		public string text = "";
	}

	public class Material : Object
	{
		public Color color = Color.white;

		public Material() { name = "Default-Material"; }
		public Material(Material source) { name = source.name; color = source.color; }
	}

	public class Renderer : Component
	{
		public bool enabled = true;
		Material mat;

		public Material material => mat ?? (mat = new Material());
		internal override void EngineCloned(Component original) { if (mat != null) mat = new Material(mat); }
	}

	public class MeshRenderer : Renderer { }

	public class SpriteRenderer : Renderer
	{
		public Sprite sprite;
		public Color color = Color.white;
	}

	public class Texture : Object
	{
		public FilterMode filterMode = FilterMode.Bilinear;
	}

	public class Texture2D : Texture { }

	// Blank placeholder art: a name, a size in world units (bounds) and a blank texture.
	public class Sprite : Object
	{
		public Texture2D texture { get; private set; }
		public Bounds bounds { get; private set; }

		public Sprite(string name, float width, float height)
		{
			this.name = name;
			texture = new Texture2D { name = name };
			bounds = new Bounds(Vector3.zero, new Vector3(width, height, 0f));
		}
	}

	public class ParticleSystem : Component { }
}
