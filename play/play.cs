// The start: it does the engine's part for the scripts in src/. It builds the levels, loads the
// title and reads commands from standard input, one a line, printing the screen after each:
//   tap NAME       taps the first object on screen of that name that has an enabled collider
//   wait SECONDS   runs frames for that long on the game clock
using System.Globalization;
using UnityEngine;
using UnityEngine.UI;

public static class play
{
	public static void Main()
	{
		levels.register();
		Engine.Load("title");
		Console.Write(screen());
		string line;
		while ((line = Console.ReadLine()) != null)
		{
			string[] words = line.Trim().Split(' ', 2);
			string argument = words.Length > 1 ? words[1] : string.Empty;
			if (words[0] == "tap")
			{
				if (!tap(argument)) Console.WriteLine("nothing to tap: " + argument);
			}
			else if (words[0] == "wait" && float.TryParse(argument, NumberStyles.Float, CultureInfo.InvariantCulture, out float seconds))
				Engine.Run(seconds);
			else
			{
				Console.WriteLine("commands: tap NAME, wait SECONDS");
				continue;
			}
			Console.Write(screen());
		}
	}

	/// <summary>Taps the object, then runs the frame, so that what the tap asked for happens.</summary>
	public static bool tap(string name)
	{
		GameObject target = Engine.scene.FirstOrDefault(g => letter(g) == name && g.GetComponent<Collider>()?.enabled == true);
		if (target == null) return false;
		Engine.Send(target, "OnMouseDown");
		Engine.Step();
		return true;
	}

	public static string screen()
	{
		List<string> texts = new List<string>();
		texts.AddRange(Engine.scene.Select(g => g.GetComponent<Text>()?.text));
		texts.AddRange(Engine.scene.Select(g => g.guiText).Where(t => t != null && t.color.a > 0).Select(t => t.text));
		texts.AddRange(Engine.labels);
		string shown = "== " + Engine.level + " ==\n"
			+ string.Concat(texts.Where(t => !string.IsNullOrWhiteSpace(t)).Select(t => "text: " + t.Trim().Replace("\n", " / ") + "\n"))
			+ "bees: " + string.Join(" ", bees()) + "\n"
			+ "rack: " + string.Join(" ", rack()) + "\n"
			+ "sounds: " + string.Join(" ", Engine.sounds) + "\n";
		Engine.sounds.Clear();
		return shown;
	}

	/// <summary>The letters that the bees carry.</summary>
	public static List<string> bees() => Engine.scene.Where(g => g.transform.parent?.name.StartsWith("bee") == true).Select(letter).ToList();

	/// <summary>The letters on the rack, in order.</summary>
	public static List<string> rack()
	{
		GameObject rack = GameObject.Find("letterrack");
		return rack == null ? new List<string>() : rack.transform.Cast<Transform>().Select(t => letter(t.gameObject)).ToList();
	}

	static string letter(GameObject g) => g.name.Replace("(Clone)", string.Empty);
}
