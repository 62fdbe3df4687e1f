// Stand-in for the Unity engine (UnityEngine): the UnityEngine.UI Graphic, Text and Image (state only, nothing is drawn).
namespace UnityEngine.UI
{
	public abstract class Graphic : MonoBehaviour
	{
		public virtual Color color { get; set; } = Color.white;
	}

	public class Text : Graphic
	{
		public virtual string text { get; set; } = "";
		public int fontSize { get; set; } = 14;
		public Font font { get; set; }
		public TextAnchor alignment { get; set; } = TextAnchor.UpperLeft;
		public FontStyle fontStyle { get; set; } = FontStyle.Normal;
	}

	public class Image : Graphic
	{
		public enum Type { Simple = 0, Sliced = 1, Tiled = 2, Filled = 3 }

		public Sprite sprite { get; set; }
		public Type type { get; set; } = Type.Simple;
		public float fillAmount { get; set; } = 1f;
		public bool preserveAspect { get; set; }
	}
}
