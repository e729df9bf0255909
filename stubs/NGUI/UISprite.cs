// Stand-in for the NGUI widget kit: UISprite, a widget showing one sprite of an atlas. Nothing is drawn.
using UnityEngine;

/// <summary>
/// A sprite widget: keeps the sprite's name, its tint and its draw depth.
/// </summary>
public class UISprite : MonoBehaviour
{
	public string spriteName = "";
	public Color color = Color.white;
	public int depth;
}
