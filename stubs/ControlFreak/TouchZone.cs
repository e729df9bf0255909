// Stand-in for the Control Freak touch kit: TouchZone, a screen area read for taps and drags.
using UnityEngine;

/// <summary>
/// A zone covering the whole screen. One finger down is the "uni" touch, two or more a "multi"
/// touch (its first two fingers in Input's list are used). The uni touch is released when it was
/// the only finger and it lifts (its Ended touch is in Input's list that one frame); the
/// released-touch readings then give that touch and keep it until the next release (zero before
/// the first). Positions are pixels unless a TouchCoordSys says otherwise; velocities are pixels
/// per unscaled second. The raw flags change nothing: no reading is smoothed here.
/// </summary>
public class TouchZone
{
	readonly TouchTracker tracker = new TouchTracker();
	Vector2 releasedStart;
	Vector2 releasedEnd;
	float releasedHeld;

	internal void Refresh()
	{
		tracker.Refresh();
		if (tracker.down.Count == 0 && tracker.lifted.Count == 1)
		{
			Touch t = tracker.lifted[0];
			releasedStart = tracker.StartOf(t);
			releasedEnd = t.position;
			releasedHeld = tracker.HeldOf(t);
		}
	}

	public bool UniPressed()
	{
		Refresh();
		return tracker.down.Count == 1;
	}

	public bool MultiPressed()
	{
		Refresh();
		return tracker.down.Count >= 2;
	}

	public bool JustUniReleased()
	{
		Refresh();
		return tracker.down.Count == 0 && tracker.lifted.Count == 1;
	}

	// The uni touch's movement this frame; zero without a uni touch.
	public Vector2 GetUniDragDelta(TouchCoordSys coords, bool raw)
	{
		if (!UniPressed())
		{
			return Vector2.zero;
		}
		return TouchTracker.Convert(tracker.down[0].deltaPosition, coords);
	}

	// Seconds since the multi touch began (since its later finger went down); 0 without one.
	public float GetMultiTouchDuration()
	{
		if (!MultiPressed())
		{
			return 0f;
		}
		return Mathf.Min(tracker.HeldOf(tracker.down[0]), tracker.HeldOf(tracker.down[1]));
	}

	// The point midway between the multi touch's fingers; zero without one.
	public Vector2 GetMultiPos()
	{
		if (!MultiPressed())
		{
			return Vector2.zero;
		}
		return (tracker.down[0].position + tracker.down[1].position) / 2f;
	}

	// How far that midpoint moved this frame; zero without a multi touch.
	public Vector2 GetMultiDragDelta()
	{
		if (!MultiPressed())
		{
			return Vector2.zero;
		}
		return (tracker.down[0].deltaPosition + tracker.down[1].deltaPosition) / 2f;
	}

	public Vector2 GetMultiDragDelta(bool raw)
	{
		return GetMultiDragDelta();
	}

	public Vector2 GetReleasedUniStartPos()
	{
		return GetReleasedUniStartPos(TouchCoordSys._pixelBased);
	}

	public Vector2 GetReleasedUniStartPos(TouchCoordSys coords)
	{
		Refresh();
		return TouchTracker.Convert(releasedStart, coords);
	}

	public Vector2 GetReleasedUniEndPos()
	{
		return GetReleasedUniEndPos(TouchCoordSys._pixelBased);
	}

	public Vector2 GetReleasedUniEndPos(TouchCoordSys coords)
	{
		Refresh();
		return TouchTracker.Convert(releasedEnd, coords);
	}

	// From where the released touch went down to where it lifted.
	public Vector2 GetReleasedUniDragVec()
	{
		Refresh();
		return releasedEnd - releasedStart;
	}

	// The released touch's drag over the seconds it was held; zero if it lasted no time.
	public Vector2 GetReleasedUniDragVel()
	{
		Refresh();
		return releasedHeld > 0f ? (releasedEnd - releasedStart) / releasedHeld : Vector2.zero;
	}

	// Which box a pixel position falls in when the screen is cut into horzBoxes columns and
	// vertBoxes rows: numbered from 0 left to right, then row by row from the bottom (screen y
	// grows upward). Positions off the screen count in the nearest box.
	public static int GetBoxPortion(int horzBoxes, int vertBoxes, Vector2 pos)
	{
		int column = Mathf.Clamp((int)System.Math.Floor(pos.x / Screen.width * horzBoxes), 0, horzBoxes - 1);
		int row = Mathf.Clamp((int)System.Math.Floor(pos.y / Screen.height * vertBoxes), 0, vertBoxes - 1);
		return row * horzBoxes + column;
	}
}
