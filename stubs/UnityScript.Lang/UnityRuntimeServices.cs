// Stand-in for UnityScript.Lang's UnityRuntimeServices: enumeration for the scripts' for-in loops.
using System.Collections;

namespace UnityScript.Lang
{
	public static class UnityRuntimeServices
	{
		public static IEnumerator GetEnumerator(object obj) => ((IEnumerable)obj).GetEnumerator();

		/// <summary>Writes a changed value-type item back; the scripts only walk transforms, which need none.</summary>
		public static void Update(IEnumerator enumerator, object newValue)
		{
		}
	}
}
