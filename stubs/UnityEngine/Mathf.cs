// Stand-in for Unity's Mathf.
namespace UnityEngine
{
	public static class Mathf
	{
		public static float Floor(float f) => (float)Math.Floor(f);
	}
}
