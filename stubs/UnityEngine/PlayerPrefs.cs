// Stand-in for Unity's PlayerPrefs: "key=value" lines in a file beside the built program, so they
// survive a restart.
namespace UnityEngine
{
	public static class PlayerPrefs
	{
		static string file = Path.Combine(AppContext.BaseDirectory, "PlayerPrefs.txt");

		static Dictionary<string, int> read()
		{
			if (!File.Exists(file)) return new Dictionary<string, int>();
			return File.ReadAllLines(file).Select(line => line.Split('=')).ToDictionary(pair => pair[0], pair => int.Parse(pair[1]));
		}

		public static int GetInt(string key) => read().GetValueOrDefault(key);

		public static void SetInt(string key, int value)
		{
			Dictionary<string, int> prefs = read();
			prefs[key] = value;
			File.WriteAllLines(file, prefs.Select(pair => pair.Key + "=" + pair.Value));
		}
	}
}
