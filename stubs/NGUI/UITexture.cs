// Stand-in for the NGUI widget kit: UITexture, a widget showing a whole texture. Nothing is drawn.
using UnityEngine;

/// <summary>
/// A texture widget: keeps its texture and draw depth.
/// </summary>
public class UITexture : MonoBehaviour
{
	public Texture mainTexture;
	public int depth;
}
