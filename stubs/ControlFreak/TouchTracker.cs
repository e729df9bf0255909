// Stand-in for the Control Freak touch kit: the finger bookkeeping behind TouchStick, TouchZone and
// CFInput (a helper of this stand-in, not of the kit's API).
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Reads the engine's touches and remembers, per finger, where it went down and how long it has
/// been held. Refresh may be called any number of times in a frame: it re-reads Input each time
/// and adds the frame's unscaled seconds to the held times once per frame (Time.frameCount).
/// </summary>
internal class TouchTracker
{
	class Finger
	{
		public Vector2 start;
		public float held;
	}

	readonly Dictionary<int, Finger> fingers = new Dictionary<int, Finger>();
	int lastFrame = -1;

	// This frame's touches in Input's order: those on the screen (Began, Moved, Stationary) and
	// those that lifted (Ended). Canceled touches are left out.
	public readonly List<Touch> down = new List<Touch>();
	public readonly List<Touch> lifted = new List<Touch>();

	public void Refresh()
	{
		bool newFrame = Time.frameCount != lastFrame;
		lastFrame = Time.frameCount;
		down.Clear();
		lifted.Clear();
		HashSet<int> present = new HashSet<int>();
		for (int i = 0; i < Input.touchCount; i++)
		{
			Touch t = Input.GetTouch(i);
			if (t.phase == TouchPhase.Canceled)
			{
				continue;
			}
			present.Add(t.fingerId);
			Finger f;
			if (t.phase == TouchPhase.Began || !fingers.TryGetValue(t.fingerId, out f))
			{
				// A finger first seen after it went down counts from where it is seen.
				f = new Finger();
				f.start = t.position;
				fingers[t.fingerId] = f;
			}
			else if (newFrame)
			{
				f.held += Time.unscaledDeltaTime;
			}
			if (t.phase == TouchPhase.Ended)
			{
				lifted.Add(t);
			}
			else
			{
				down.Add(t);
			}
		}
		foreach (int id in new List<int>(fingers.Keys))
		{
			if (!present.Contains(id))
			{
				fingers.Remove(id);
			}
		}
	}

	// Where the touch's finger went down, in pixels.
	public Vector2 StartOf(Touch t)
	{
		Finger f;
		return fingers.TryGetValue(t.fingerId, out f) ? f.start : t.position;
	}

	// The unscaled seconds the touch's finger has been held.
	public float HeldOf(Touch t)
	{
		Finger f;
		return fingers.TryGetValue(t.fingerId, out f) ? f.held : 0f;
	}

	// Pixels, or fractions of the screen.
	public static Vector2 Convert(Vector2 pixels, TouchCoordSys coords)
	{
		if (coords == TouchCoordSys._percBased)
		{
			return new Vector2(pixels.x / Screen.width, pixels.y / Screen.height);
		}
		return pixels;
	}
}
