// Stand-in for Unity's Quaternion: nothing here rotates, so only the identity is used.
namespace UnityEngine
{
	public struct Quaternion
	{
		public static Quaternion identity => new Quaternion();
	}
}
