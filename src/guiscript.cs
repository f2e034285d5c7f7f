using System;
using UnityEngine;

[Serializable]
public class guiscript : MonoBehaviour
{
	[NonSerialized]
	public static int score;

	[NonSerialized]
	public static int TMPscore;

	/// <summary>
	/// The whole seconds left in the round; spawner shows the red countdown from it.
	/// </summary>
	[NonSerialized]
	public static int timer;

	public virtual void Update()
	{
		timer = (int)Mathf.Floor(newertimer.mytimer);
	}

	public virtual void OnGUI()
	{
		GUIStyle style = GUI.skin.GetStyle("Label");
		style.fontSize = 40;
		GUI.Label(new Rect(10, 10, 300, 60), "Score: " + score, style);
		GUI.Label(new Rect(Screen.width / 2 - 200, 60, 400, 60), spawner.wordMade, style);
	}
}
