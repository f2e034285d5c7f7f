// Stand-in for Unity's Component: a part of a GameObject, named as its object.
namespace UnityEngine
{
	public class Component : Object
	{
		public GameObject gameObject;

		public override string name { get => gameObject.name; set => gameObject.name = value; }

		public Transform transform => gameObject.transform;

		public Collider collider => gameObject.GetComponent<Collider>();

		public Component GetComponent(string type) => gameObject.GetComponent(type);

		internal bool alive => !destroyed && !gameObject.destroyed;
	}
}
