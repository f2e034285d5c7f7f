// Stand-in for Unity's GUIText: the text and how it would be drawn; nothing is drawn here.
namespace UnityEngine
{
	public class GUIText : Component
	{
		public string text = string.Empty;

		public Color color = new Color(1, 1, 1);

		public int fontSize;

		public Font font;
	}
}
