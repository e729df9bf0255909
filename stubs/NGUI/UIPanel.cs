// Stand-in for the NGUI widget kit: UIPanel, the container its widgets are drawn in. Nothing is drawn.
using UnityEngine;

/// <summary>
/// A panel: only its enabled flag, set by the scripts.
/// </summary>
public class UIPanel : MonoBehaviour
{
}
