// Stand-in for Unity's Application: the level loads at the end of the frame, through Engine.
namespace UnityEngine
{
	public static class Application
	{
		public static void LoadLevel(string name)
		{
			Engine.nextLevel = name;
		}
	}
}
