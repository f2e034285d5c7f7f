// Stand-in for Unity's Font: a named placeholder, as nothing is drawn.
namespace UnityEngine
{
	public class Font : Object
	{
	}
}
