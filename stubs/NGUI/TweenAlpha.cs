// Stand-in for the NGUI widget kit: TweenAlpha, which tweens a widget's opacity.
using UnityEngine;

/// <summary>
/// Tweens the alpha of the UILabel and the UISprite colour on its object between from and to.
/// </summary>
public class TweenAlpha : TweenBase
{
	public float from = 1f;
	public float to = 1f;

	protected override void Apply(float t)
	{
		float a = Mathf.Lerp(from, to, t);
		UILabel label = GetComponent<UILabel>();
		if (label != null)
		{
			label.alpha = a;
		}
		UISprite sprite = GetComponent<UISprite>();
		if (sprite != null)
		{
			Color c = sprite.color;
			c.a = a;
			sprite.color = c;
		}
	}
}
