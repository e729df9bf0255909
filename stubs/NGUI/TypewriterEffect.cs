// Stand-in for the NGUI widget kit: TypewriterEffect, which reveals a label's text letter by letter.
using UnityEngine;

/// <summary>
/// Only its enabled flag, which the scripts set and read; no text is revealed.
/// </summary>
public class TypewriterEffect : MonoBehaviour
{
}
