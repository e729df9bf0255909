// Stand-in for the NGUI widget kit: the timing shared by TweenScale, TweenPosition, TweenColor and
// TweenAlpha (a base class of this stand-in, not of the kit's API).
using UnityEngine;

/// <summary>
/// While enabled, plays a factor from 0 (from) to 1 (to) over duration seconds of scaled time, or
/// back toward 0 after PlayReverse, applies it each frame and turns itself off at the end.
/// </summary>
public abstract class TweenBase : MonoBehaviour
{
	// Host-side: the seconds a whole play takes (Begin sets it).
	public float duration = 1f;

	float factor;
	bool reverse;

	// Host-side: how far the tween has played, 0 at from and 1 at to.
	public float tweenFactor
	{
		get { return factor; }
	}

	// Plays back from the current factor toward 0, where the tween started.
	public void PlayReverse()
	{
		reverse = true;
		enabled = true;
	}

	// Starts a forward play from 0 over the given seconds.
	protected void Restart(float seconds)
	{
		duration = seconds;
		factor = 0f;
		reverse = false;
		enabled = true;
	}

	protected abstract void Apply(float t);

	void Update()
	{
		float step = duration > 0f ? Time.deltaTime / duration : 1f;
		factor = Mathf.Clamp01(reverse ? factor - step : factor + step);
		Apply(factor);
		if (reverse ? factor <= 0f : factor >= 1f)
		{
			enabled = false;
		}
	}
}
