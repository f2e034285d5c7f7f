/*
 * A start button that hides the cursor and, when clicked, resets the timer to 120 along with the
 * shared word, rack position, score and wildcard allowance before it loads SB_game.
 */
using System;
using UnityEngine;

[Serializable]
[RequireComponent(typeof(AudioSource))]
public class playBtn : MonoBehaviour
{
	public AudioClip ting;

	public virtual void Start()
	{
        Screen.showCursor = false;
	}

	public virtual void Update()
	{
	}

	public virtual void OnMouseDown()
	{
        newertimer.mytimer = (float)120;
        spawner.curLetter = string.Empty;
        spawner.prevLetter = string.Empty;
        spawner.curWord = string.Empty;
        spawner.curRackpos = -3.1f;
        guiscript.score = 0;
        spawner.wordMade = string.Empty;
        spawner.allowedWild = true;
        AudioSource.PlayClipAtPoint(ting, transform.position, 2);
        Application.LoadLevel("SB_game");
	}
}
