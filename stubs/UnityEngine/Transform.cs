// Stand-in for Unity's Transform: a position and the parent and children. Nothing here rotates,
// so directions stay as they are, and a child keeps its own position.
using System.Collections;

namespace UnityEngine
{
	public class Transform : Component, IEnumerable
	{
		public Vector3 position;

		internal List<Transform> children = new List<Transform>();

		Transform parentTransform;

		public Transform parent
		{
			get => parentTransform;
			set
			{
				parentTransform?.children.Remove(this);
				parentTransform = value;
				value?.children.Add(this);
			}
		}

		public void DetachChildren()
		{
			foreach (Transform child in children.ToArray()) child.parent = null;
		}

		public Vector3 TransformDirection(Vector3 direction) => direction;

		public IEnumerator GetEnumerator() => children.ToArray().GetEnumerator();
	}
}
