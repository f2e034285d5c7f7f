// Stand-in for UnityScript.Lang's Array: a list of anything.
namespace UnityScript.Lang
{
	public class Array : List<object>
	{
		public int length => Count;

		public void push(object value)
		{
			Add(value);
		}

		/// <summary>Removes count items from start and puts items in their place.</summary>
		public void splice(int start, int count, params object[] items)
		{
			RemoveRange(start, count);
			InsertRange(start, items);
		}
	}
}
