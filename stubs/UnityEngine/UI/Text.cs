// Stand-in for Unity's UI Text: the text only; nothing is drawn.
namespace UnityEngine.UI
{
	public class Text : Component
	{
		public string text = string.Empty;
	}
}
