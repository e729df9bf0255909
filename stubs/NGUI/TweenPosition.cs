// Stand-in for the NGUI widget kit: TweenPosition, which tweens an object's local position.
using UnityEngine;

/// <summary>
/// Tweens the local position between from and to.
/// </summary>
public class TweenPosition : TweenBase
{
	public Vector3 from;
	public Vector3 to;

	// Tweens go's local position from where it is now to pos over duration seconds, reusing the
	// tween already on go.
	public static TweenPosition Begin(GameObject go, float duration, Vector3 pos)
	{
		TweenPosition tween = go.GetComponent<TweenPosition>();
		if (tween == null)
		{
			tween = go.AddComponent<TweenPosition>();
		}
		tween.from = go.transform.localPosition;
		tween.to = pos;
		tween.Restart(duration);
		return tween;
	}

	protected override void Apply(float t)
	{
		transform.localPosition = Vector3.Lerp(from, to, t);
	}
}
