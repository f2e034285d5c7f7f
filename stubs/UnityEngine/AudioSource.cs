// Stand-in for Unity's AudioSource. There is no audio device: a clip played is kept by name.
namespace UnityEngine
{
	public class AudioSource : Component
	{
		public static void PlayClipAtPoint(AudioClip clip, Vector3 position, float volume)
		{
			Engine.sounds.Add(clip?.name);
		}
	}
}
