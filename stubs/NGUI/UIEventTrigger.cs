// Stand-in for the NGUI widget kit: UIEventTrigger, which runs delegates when its object is clicked.
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Holds the onClick delegates; the host clicks the object with Click.
/// </summary>
public class UIEventTrigger : MonoBehaviour
{
	// Readonly so that a copy made by Instantiate gets a list of its own (starting empty).
	public readonly List<EventDelegate> onClick = new List<EventDelegate>();

	// Host-side: a click on this object: runs the onClick delegates in the order they were added.
	// An object that is not active in the hierarchy cannot be clicked, so nothing runs then.
	public void Click()
	{
		if (!gameObject.activeInHierarchy)
		{
			return;
		}
		foreach (EventDelegate d in onClick.ToArray())
		{
			d.Execute();
		}
	}
}
