// Stand-in for Unity's GUI: a label is kept as text for the frame, in Engine.labels.
namespace UnityEngine
{
	public static class GUI
	{
		static GUISkin current;

		static GUISkin defaultSkin = new GUISkin();

		/// <summary>Null gives the default skin.</summary>
		public static GUISkin skin { get => current ?? defaultSkin; set => current = value; }

		public static void Label(Rect position, string text, GUIStyle style)
		{
			Engine.labels.Add(text);
		}
	}
}
