// Stand-in for Unity's Resources: files of the Resources folder beside the built program, looked up
// by name without their ending.
namespace UnityEngine
{
	public static class Resources
	{
		public static Object Load(string path) => Load(path, typeof(TextAsset));

		public static Object Load(string path, Type systemTypeInstance)
		{
			string file = Directory.GetFiles(Path.Combine(AppContext.BaseDirectory, "Resources"), path + ".*").FirstOrDefault();
			if (file == null) return null;
			if (systemTypeInstance == typeof(Font)) return new Font { name = path };
			return new TextAsset { name = path, text = File.ReadAllText(file) };
		}
	}
}
