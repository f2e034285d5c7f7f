// Stand-in for Unity's MonoBehaviour: Engine calls its Awake, Start, Update, OnGUI and OnMouseDown
// by name and runs its coroutines.
using System.Collections;

namespace UnityEngine
{
	public class MonoBehaviour : Component
	{
		internal bool started;

		public void StartCoroutine_Auto(IEnumerator routine)
		{
			Engine.StartCoroutine(this, routine);
		}
	}
}
