// Stand-in for Unity's GUISkin: a style a name, the same one each time.
namespace UnityEngine
{
	public class GUISkin
	{
		Dictionary<string, GUIStyle> styles = new Dictionary<string, GUIStyle>();

		public GUIStyle GetStyle(string styleName)
		{
			if (!styles.ContainsKey(styleName)) styles[styleName] = new GUIStyle();
			return styles[styleName];
		}
	}
}
