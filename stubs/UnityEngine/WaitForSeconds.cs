// Stand-in for Unity's WaitForSeconds: Engine resumes the coroutine that many seconds on.
namespace UnityEngine
{
	public class WaitForSeconds
	{
		public float seconds;

		public WaitForSeconds(float seconds)
		{
			this.seconds = seconds;
		}
	}
}
