// Stand-in for the NGUI widget kit: UISlider, a progress bar.
using UnityEngine;

/// <summary>
/// A slider whose value is kept within 0..1.
/// </summary>
public class UISlider : MonoBehaviour
{
	float current;

	public float value
	{
		get { return current; }
		set { current = Mathf.Clamp01(value); }
	}
}
