using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class heartfrown : MonoBehaviour
{
	public virtual void Start()
	{
		StartCoroutine_Auto(removeAfterFade());
	}

	/// <summary>
	/// letterMove.wordPop and spawner.finalCountdown fade the popup out over one second; then it goes.
	/// </summary>
	public virtual IEnumerator removeAfterFade()
	{
		yield return new WaitForSeconds(1);
		Destroy(gameObject);
	}
}
