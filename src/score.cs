/*
 * Shows the high-score screen by merging this round's score with five saved ones, keeping the best
 * five in PlayerPrefs, and drawing them as one centred label through OnGUI.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

[Serializable]
public class score : MonoBehaviour
{
	[NonSerialized]
    public static bool GUIEnabled = true;

	[NonSerialized]
    public static int ScoreCount;

	public string scoreText = string.Empty;

	public GUIStyle style;

	public GUISkin myGuiSkin;

	public bool wasPaused;

	public int[] highscoreList = new int[5];

	public List<int> scores = new List<int>();

	public virtual void Start()
	{
        highScores();
	}

	/// <summary>
	/// Sorts six scores in ascending order, drops index 0, which is the lowest, and saves indices 5
	/// down to 1. For example, a round of 40 with saved 10, 30, 0, 0, 0 stores 40 in saved_score_5
	/// and 30 in saved_score_4, and shows 40, 30, 10.
	/// </summary>
	public virtual void highScores()
	{
        scores.Add(guiscript.score);
        // Keys that were never saved read as 0.
        scores.Add(PlayerPrefs.GetInt("saved_score_1"));
        scores.Add(PlayerPrefs.GetInt("saved_score_2"));
        scores.Add(PlayerPrefs.GetInt("saved_score_3"));
        scores.Add(PlayerPrefs.GetInt("saved_score_4"));
        scores.Add(PlayerPrefs.GetInt("saved_score_5"));
        scores.Sort();
        Debug.LogWarning(scores[5] + " - " + scores[4] + " - " + scores[3] + " - " + scores[2] + " - " + scores[1] + " - " + scores[0]);
        for (int i = 5; i > 0; i--)
        {
            PlayerPrefs.SetInt("saved_score_" + i, scores[i]);
            // Zero scores are hidden so empty slots do not show.
            if (scores[i] > 0)
            {
                scoreText = scoreText + ("\n" + scores[i]);
            }
        }
	}

	public virtual void Update()
	{
	}

	public virtual void OnGUI()
	{
        if (GUIEnabled)
        {
            GUI.skin = myGuiSkin;
            GUIStyle style = GUI.skin.GetStyle("Label");
            style.alignment = TextAnchor.UpperCenter;
            style.fontSize = 55;
            // A 400 by 500 box centred on the screen.
            GUI.Label(new Rect(Screen.width / 2 - 200, Screen.height / 2 - 250, 400, 500), scoreText, style);
        }
	}
}
