// Stand-in for the NGUI widget kit: UILabel, a text widget. Nothing is drawn.
using UnityEngine;

/// <summary>
/// A text widget: keeps the text, colour and draw depth the scripts set.
/// </summary>
public class UILabel : MonoBehaviour
{
	public string text = "";
	public int depth;

	// Host-side: the label's colour (its a is alpha); TweenColor drives it.
	public Color color = Color.white;

	// The label's opacity, kept within 0..1.
	public float alpha
	{
		get { return color.a; }
		set { color.a = Mathf.Clamp01(value); }
	}
}
