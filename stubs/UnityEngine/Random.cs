// Stand-in for Unity's Random.
namespace UnityEngine
{
	public static class Random
	{
		static System.Random generator = new System.Random();

		/// <summary>The upper bound is left out; Range(0, 0) gives 0.</summary>
		public static int Range(int min, int max) => max <= min ? min : generator.Next(min, max);
	}
}
