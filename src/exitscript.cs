using System;
using UnityEngine;

[Serializable]
public class exitscript : MonoBehaviour
{
	/// <summary>
	/// While the overlay is on, spawner makes no bees and letterMove turns the letters' colliders off.
	/// </summary>
	[NonSerialized]
	public static bool overlayOn;

	public virtual void OnMouseDown()
	{
		overlayOn = !overlayOn;
	}
}
