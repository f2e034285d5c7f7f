/*
 * Hides the cursor when the scene starts; clicking this object plays the ting clip at its position
 * at volume 2 and loads the SB_credits scene.
 */
using System;
using UnityEngine;

[Serializable]
[RequireComponent(typeof(AudioSource))]
public class ClickToCredits : MonoBehaviour {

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
		AudioSource.PlayClipAtPoint(this.ting, this.transform.position, 2.0f);
		Application.LoadLevel("SB_credits");
	}
}
