// Stand-in for the iTween library: a tween is a behaviour on its object that moves it, or fades its
// GUIText, on the game clock and then removes itself.
using UnityEngine;

public class iTween : MonoBehaviour
{
	Vector3 from, to;

	float fromAlpha, toAlpha, time, elapsed;

	bool fade;

	public static void MoveTo(GameObject target, Vector3 position, float time)
	{
		iTween tween = (iTween)target.AddComponent(typeof(iTween));
		tween.from = target.transform.position;
		tween.to = position;
		tween.time = time;
	}

	public static void FadeTo(GameObject target, float alpha, float time)
	{
		iTween tween = (iTween)target.AddComponent(typeof(iTween));
		tween.fade = true;
		tween.fromAlpha = target.guiText?.color.a ?? 1;
		tween.toAlpha = alpha;
		tween.time = time;
	}

	public virtual void Update()
	{
		elapsed += Time.deltaTime;
		float done = Math.Min(1, elapsed / time);
		if (!fade) transform.position = new Vector3(from.x + (to.x - from.x) * done, from.y + (to.y - from.y) * done, from.z + (to.z - from.z) * done);
		else if (gameObject.guiText != null) gameObject.guiText.color.a = fromAlpha + (toAlpha - fromAlpha) * done;
		if (done >= 1) Destroy(this);
	}
}
