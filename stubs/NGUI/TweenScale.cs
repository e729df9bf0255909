// Stand-in for the NGUI widget kit: TweenScale, which tweens an object's local scale.
using UnityEngine;

/// <summary>
/// Tweens the local scale between from and to.
/// </summary>
public class TweenScale : TweenBase
{
	public Vector3 from = Vector3.one;
	public Vector3 to = Vector3.one;

	// Tweens go's local scale from where it is now to scale over duration seconds, reusing the
	// tween already on go.
	public static TweenScale Begin(GameObject go, float duration, Vector3 scale)
	{
		TweenScale tween = go.GetComponent<TweenScale>();
		if (tween == null)
		{
			tween = go.AddComponent<TweenScale>();
		}
		tween.from = go.transform.localScale;
		tween.to = scale;
		tween.Restart(duration);
		return tween;
	}

	protected override void Apply(float t)
	{
		transform.localScale = Vector3.Lerp(from, to, t);
	}
}
