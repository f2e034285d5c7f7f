// Stand-in for Unity's Time: Engine steps each frame by a fixed deltaTime, 1/64 s, which adds up
// exactly to whole seconds.
namespace UnityEngine
{
	public static class Time
	{
		public static float deltaTime = 1 / 64f;
	}
}
