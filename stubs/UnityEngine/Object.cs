// Stand-in for Unity's Object: names, Instantiate and Destroy, run by Engine.
namespace UnityEngine
{
	public class Object
	{
		public virtual string name { get; set; }

		internal bool destroyed;

		/// <summary>
		/// Copies the object, with its components' field values and its children, into the level as
		/// "NAME(Clone)". Given a component, it returns the copy's component of that type.
		/// </summary>
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			if (original == null) throw new ArgumentException("The Object you want to instantiate is null.");
			GameObject source = original as GameObject ?? ((Component)original).gameObject;
			List<Component> made = new List<Component>();
			GameObject copy = clone(source, made);
			copy.name = source.name + "(Clone)";
			copy.transform.position = position;
			foreach (Component c in made) Engine.Send(c, "Awake");
			return original is GameObject ? copy : copy.GetComponent(original.GetType());
		}

		static GameObject clone(GameObject source, List<Component> made)
		{
			GameObject copy = new GameObject(source.name);
			copy.transform.position = source.transform.position;
			foreach (Component c in source.components)
			{
				if (c is Transform) continue;
				Component twin = (Component)c.MemberwiseClone();
				twin.gameObject = copy;
				copy.components.Add(twin);
				made.Add(twin);
			}
			foreach (Transform child in source.transform) clone(child.gameObject, made).transform.parent = copy.transform;
			return copy;
		}

		/// <summary>Takes effect at the end of the frame.</summary>
		public static void Destroy(Object obj)
		{
			Engine.doomed.Add(obj);
		}
	}
}
