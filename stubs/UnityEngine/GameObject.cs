// Stand-in for Unity's GameObject. A new one joins the running level; Engine.Prefab keeps one out.
using System.Reflection;

namespace UnityEngine
{
	public class GameObject : Object
	{
		public List<Component> components = new List<Component>();

		public Transform transform;

		public GameObject(string name = "New Game Object")
		{
			this.name = name;
			Engine.scene.Add(this);
			transform = (Transform)AddComponent(typeof(Transform));
		}

		public GameObject gameObject => this;

		public Rigidbody rigidbody => GetComponent<Rigidbody>();

		public GUIText guiText => GetComponent<GUIText>();

		public Component AddComponent(Type type)
		{
			foreach (RequireComponent need in type.GetCustomAttributes<RequireComponent>(true))
				if (GetComponent(need.type) == null) AddComponent(need.type);
			Component c = (Component)Activator.CreateInstance(type);
			c.gameObject = this;
			components.Add(c);
			// Here Awake goes only to objects in Engine.scene, so a prefab's scripts get none;
			// Unity calls Awake from AddComponent on any active object.
			if (Engine.scene.Contains(this)) Engine.Send(c, "Awake");
			return c;
		}

		/// <summary>The component's class is found by its name in the loaded assemblies.</summary>
		public Component AddComponent(string className)
		{
			return AddComponent(AppDomain.CurrentDomain.GetAssemblies().Select(a => a.GetType(className)).First(t => t != null));
		}

		public Component GetComponent(Type type) => components.FirstOrDefault(type.IsInstanceOfType);

		public Component GetComponent(string type) => components.FirstOrDefault(c => c.GetType().Name == type);

		public T GetComponent<T>() where T : Component => (T)GetComponent(typeof(T));

		public static GameObject Find(string name) => Engine.scene.FirstOrDefault(g => g.name == name);
	}
}
