/*
 * A button that plays a sound and loads the SB_score scene when clicked, and hides the cursor when
 * it starts.
 */
using System;
using UnityEngine;

[Serializable]
[RequireComponent(typeof(AudioSource))]
public class scoreBTN : MonoBehaviour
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
        AudioSource.PlayClipAtPoint(ting, transform.position, 2);
        Application.LoadLevel("SB_score");
	}
}
