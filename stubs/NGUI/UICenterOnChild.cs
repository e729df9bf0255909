// Stand-in for the NGUI widget kit: UICenterOnChild, which tells which child of a scrolled grid is centred.
using UnityEngine;

/// <summary>
/// Reports the centred child; it does not move anything.
/// </summary>
public class UICenterOnChild : MonoBehaviour
{
	// The active child of this object whose world position is nearest the parent's (or, without a
	// parent, this object's own); null when there is none. Worked out on every read.
	public GameObject centeredObject
	{
		get
		{
			Transform self = transform;
			Vector3 centre = self.parent != null ? self.parent.position : self.position;
			GameObject nearest = null;
			float best = 0f;
			for (int i = 0; i < self.childCount; i++)
			{
				Transform child = self.GetChild(i);
				if (!child.gameObject.activeSelf)
				{
					continue;
				}
				float d = Vector3.Distance(child.position, centre);
				if (nearest == null || d < best)
				{
					nearest = child.gameObject;
					best = d;
				}
			}
			return nearest;
		}
	}
}
