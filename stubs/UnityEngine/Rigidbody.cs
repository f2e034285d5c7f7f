// Stand-in for Unity's Rigidbody: its settings only; there is no physics here.
namespace UnityEngine
{
	public class Rigidbody : Component
	{
		public bool isKinematic;

		public bool useGravity = true;

		public Vector3 velocity;
	}
}
