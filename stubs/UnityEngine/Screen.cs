// Stand-in for Unity's Screen: a fixed size, as nothing is drawn.
namespace UnityEngine
{
	public static class Screen
	{
		public static bool showCursor = true;

		public static int width = 1024;

		public static int height = 768;
	}
}
