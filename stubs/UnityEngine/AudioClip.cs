// Stand-in for Unity's AudioClip: a named placeholder, as sound is art.
namespace UnityEngine
{
	public class AudioClip : Object
	{
	}
}
