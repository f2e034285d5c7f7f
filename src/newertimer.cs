/*
 * Counts the round down from the shared static mytimer, shows the time as m:ss, and loads the
 * SB_score scene once it reaches zero. During the last ten seconds it plays tick on even seconds
 * and tock on odd ones. Because the timer is static, playBtn can reset it to 120 before the game
 * scene loads.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

[Serializable]
public class newertimer : MonoBehaviour
{
	[NonSerialized]
    public static float mytimer = (float)120;

	public int tmpint;

	public AudioClip tick;

	public AudioClip tock;

	public bool playtick = true;

	public bool playtock;

	private Text mytext;

	public virtual void Awake()
	{
        mytext = (Text)GetComponent("Text");
	}

	/// <summary>
	/// Whole hours are taken off first, then minutes, and seconds get a leading zero, e.g. 75 gives
	/// "1:15" and 9 gives "0:09". Hours are never shown.
	/// </summary>
	public virtual string rectime(int secs)
	{
        float hours = Mathf.Floor((float)(secs / 3600));
        float minutes = Mathf.Floor((float)((secs - hours * 3600) / 60));
        float seconds = (float)secs - hours * 3600 - minutes * 60;
        string secondsText = string.Empty + seconds;
        if (seconds < 10)
        {
            secondsText = "0" + secondsText;
        }
        return minutes + ":" + secondsText;
	}

	public virtual void Update()
	{
        mytimer -= Time.deltaTime;
        tmpint = (int)Mathf.Floor(mytimer);
        if (tmpint <= 0)
        {
            // Clamping makes the display read 0:00 and not a negative time.
            tmpint = 0;
            Application.LoadLevel("SB_score");
        }
        // The paired flags let each clip play once per second change: 10 ticks, 9 tocks, 8 ticks.
        if (tmpint < 11 && tmpint % 2 == 0 && playtick)
        {
            Debug.LogWarning("tick");
            playtick = false;
            playtock = true;
            AudioSource.PlayClipAtPoint(tick, transform.position, 2);
        }
        else
        if (tmpint < 11 && tmpint % 2 == 1 && playtock)
        {
            Debug.LogWarning("tock");
            playtick = true;
            playtock = false;
            AudioSource.PlayClipAtPoint(tock, transform.position, 2);
        }
        mytext.text = rectime(tmpint);
	}
}
