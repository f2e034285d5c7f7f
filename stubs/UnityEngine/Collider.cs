// Stand-in for Unity's Collider: an object is tapped only while its collider is enabled.
namespace UnityEngine
{
	public class Collider : Component
	{
		public bool enabled = true;
	}
}
