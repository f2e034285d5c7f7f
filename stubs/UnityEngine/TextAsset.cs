// Stand-in for Unity's TextAsset: the text of a file that Resources.Load read.
namespace UnityEngine
{
	public class TextAsset : Object
	{
		public string text;
	}
}
