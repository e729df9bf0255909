// Stand-in for the NGUI widget kit: TweenColor, which tweens a widget's colour.
using UnityEngine;

/// <summary>
/// Tweens the colour of the UISprite and UILabel on its object between from and to.
/// </summary>
public class TweenColor : TweenBase
{
	public Color from = Color.white;
	public Color to = Color.white;

	protected override void Apply(float t)
	{
		Color c = Color.Lerp(from, to, t);
		UISprite sprite = GetComponent<UISprite>();
		if (sprite != null)
		{
			sprite.color = c;
		}
		UILabel label = GetComponent<UILabel>();
		if (label != null)
		{
			label.color = c;
		}
	}
}
