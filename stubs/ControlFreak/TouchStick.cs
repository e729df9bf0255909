// Stand-in for the Control Freak touch kit: TouchStick, an on-screen joystick.
using UnityEngine;

/// <summary>
/// A stick worked by the first finger in Input's touch list (anywhere on the screen): pressed
/// while that finger is down; its reading is the finger's offset from where it went down over a
/// radius of a tenth of Screen.width, shortened to length 1 when longer, so x and y are in -1..1.
/// </summary>
public class TouchStick
{
	readonly TouchTracker tracker = new TouchTracker();

	public bool Pressed()
	{
		tracker.Refresh();
		return tracker.down.Count > 0;
	}

	// The stick's reading; zero when it is not pressed. CFInput's Horizontal and Vertical axes.
	internal Vector2 Reading()
	{
		tracker.Refresh();
		if (tracker.down.Count == 0)
		{
			return Vector2.zero;
		}
		Touch t = tracker.down[0];
		Vector2 v = (t.position - tracker.StartOf(t)) / (Screen.width / 10f);
		float length = v.magnitude;
		return length > 1f ? v / length : v;
	}

	internal void Refresh()
	{
		tracker.Refresh();
	}
}
