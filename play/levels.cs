// The levels, built in code as the scene files would make them, and the prefabs that spawner sets
// loose. Sound is art: each clip is a placeholder named as the script's field that holds it.
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

public static class levels
{
	public static void register()
	{
		Dictionary<string, Rigidbody> prefabs = new Dictionary<string, Rigidbody>();
		foreach (string name in "abcdefghijklmnopqrstuvwxyz".Select(c => c.ToString()).Append("wild"))
		{
			GameObject letter = Engine.Prefab(name);
			prefabs[name] = (Rigidbody)letter.AddComponent(typeof(Rigidbody));
			letter.AddComponent(typeof(Collider));
			clips(letter.AddComponent(typeof(letterMove)));
		}
		foreach (string name in new[] { "bee_L", "bee_R", "flash" })
			prefabs[name] = (Rigidbody)Engine.Prefab(name).AddComponent(typeof(Rigidbody));

		Engine.levels["title"] = () =>
		{
			button("play", typeof(playBtn));
			button("scores", typeof(scoreBTN));
			button("credits", typeof(ClickToCredits));
		};
		Engine.levels["SB_game"] = () =>
		{
			add("wordCheck", typeof(wordCheck));
			Component bees = add("spawner", typeof(spawner));
			foreach (FieldInfo field in typeof(spawner).GetFields().Where(f => f.FieldType == typeof(Rigidbody)))
				field.SetValue(bees, prefabs[field.Name.StartsWith("Letter") ? field.Name.Substring(6).ToLower() : field.Name]);
			new GameObject("letterrack");
			GameObject clock = new GameObject("clock");
			((Text)clock.AddComponent(typeof(Text))).text = "2:00";
			clips(clock.AddComponent(typeof(newertimer)));
			// After spawner, so that spawner reads the timer of the frame before, as the red
			// countdown needs to show each number once.
			add("guiscript", typeof(guiscript));
			button("exit", typeof(exitscript));
		};
		Engine.levels["SB_score"] = () =>
		{
			add("score", typeof(score));
			button("play", typeof(playBtn));
		};
		Engine.levels["SB_credits"] = () => button("play", typeof(playBtn));
	}

	static Component add(string name, Type script) => clips(new GameObject(name).AddComponent(script));

	static void button(string name, Type script) => add(name, script).gameObject.AddComponent(typeof(Collider));

	static Component clips(Component script)
	{
		foreach (FieldInfo field in script.GetType().GetFields().Where(f => f.FieldType == typeof(AudioClip)))
			field.SetValue(script, new AudioClip { name = field.Name });
		return script;
	}
}
