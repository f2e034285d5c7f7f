// Stand-in for the Unity engine's player loop, which can't be had here. It holds the running level,
// steps the frames on a fixed clock, runs coroutines, ends destroyed objects and loads levels. The
// start registers a builder for each level, as the scene files would make it.
using System.Collections;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		public static List<GameObject> scene = new List<GameObject>();

		public static Dictionary<string, Action> levels = new Dictionary<string, Action>();

		public static string level;

		internal static string nextLevel;

		public static float time;

		/// <summary>The clips played, by name; there is no audio device.</summary>
		public static List<string> sounds = new List<string>();

		/// <summary>The GUI labels of the last frame.</summary>
		public static List<string> labels = new List<string>();

		internal static List<Object> doomed = new List<Object>();

		class Routine
		{
			public MonoBehaviour owner;
			public IEnumerator body;
			public float resumeAt;
		}

		static List<Routine> routines = new List<Routine>();

		static Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();

		/// <summary>Keeps a new object out of the level, as a prefab: it gets no calls.</summary>
		public static GameObject Prefab(string name)
		{
			GameObject prefab = new GameObject(name);
			scene.Remove(prefab);
			return prefab;
		}

		/// <summary>Every object of the level is destroyed, then the level named is built.</summary>
		public static void Load(string name)
		{
			foreach (GameObject g in scene) g.destroyed = true;
			scene.Clear();
			doomed.Clear();
			level = name;
			nextLevel = null;
			levels[name]();
		}

		public static void Step()
		{
			time += Time.deltaTime;
			foreach (MonoBehaviour b in behaviours())
			{
				if (!b.started)
				{
					b.started = true;
					Send(b, "Start");
				}
				Send(b, "Update");
			}
			foreach (Routine r in routines.ToArray())
				if (time >= r.resumeAt) resume(r);
			labels.Clear();
			foreach (MonoBehaviour b in behaviours()) Send(b, "OnGUI");
			foreach (Object o in doomed.ToArray()) remove(o);
			doomed.Clear();
			if (nextLevel != null) Load(nextLevel);
		}

		/// <summary>Runs frames for that many seconds of the game clock.</summary>
		public static void Run(float seconds)
		{
			for (float end = time + seconds; time < end;) Step();
		}

		/// <summary>Sends the message to each behaviour of the object.</summary>
		public static void Send(GameObject target, string message)
		{
			foreach (MonoBehaviour b in target.components.OfType<MonoBehaviour>().ToArray()) Send(b, message);
		}

		/// <summary>Calls the method of that name, as Unity does; an exception is written to the console.</summary>
		public static void Send(Component target, string message)
		{
			(Type, string) key = (target.GetType(), message);
			if (!methods.TryGetValue(key, out MethodInfo method)) methods[key] = method = key.Item1.GetMethod(message, Type.EmptyTypes);
			if (method == null || !target.alive) return;
			try
			{
				method.Invoke(target, null);
			}
			catch (TargetInvocationException e)
			{
				Console.Error.WriteLine(e.InnerException);
			}
		}

		internal static void StartCoroutine(MonoBehaviour owner, IEnumerator body)
		{
			Routine r = new Routine { owner = owner, body = body };
			routines.Add(r);
			resume(r);
		}

		static void resume(Routine r)
		{
			bool more = false;
			try
			{
				more = r.owner.alive && r.body.MoveNext();
			}
			catch (Exception e)
			{
				Console.Error.WriteLine(e);
			}
			if (!more) routines.Remove(r);
			else r.resumeAt = time + (r.body.Current is WaitForSeconds wait ? wait.seconds : Time.deltaTime);
		}

		static List<MonoBehaviour> behaviours() => scene.ToArray().SelectMany(g => g.components.OfType<MonoBehaviour>()).ToList();

		static void remove(Object o)
		{
			o.destroyed = true;
			if (o is Component c) c.gameObject.components.Remove(c);
			if (o is not GameObject g) return;
			g.transform.parent = null;
			foreach (Transform child in g.transform.children.ToArray()) remove(child.gameObject);
			scene.Remove(g);
		}
	}
}
