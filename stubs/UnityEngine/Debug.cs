// Stand-in for Unity's Debug: it writes to the console's error stream, apart from the screen.
namespace UnityEngine
{
	public static class Debug
	{
		public static void Log(object message) => Console.Error.WriteLine(message);

		public static void LogWarning(object message) => Console.Error.WriteLine("warning: " + message);
	}
}
