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
	}

	public class Image : Graphic
	{
		public Sprite sprite { get; set; }
	}
}
