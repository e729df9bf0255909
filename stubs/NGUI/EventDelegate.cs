// Stand-in for the NGUI widget kit: EventDelegate, a method a widget event calls.
using UnityEngine;

/// <summary>
/// Wraps one callback for a widget's event list.
/// </summary>
public class EventDelegate
{
	public delegate void Callback();

	readonly Callback callback;

	public EventDelegate(Callback call)
	{
		callback = call;
	}

	// Host-side: runs the callback, unless it belongs to a destroyed object.
	public void Execute()
	{
		if (callback == null)
		{
			return;
		}
		Object owner = callback.Target as Object;
		if ((object)owner != null && owner == null)
		{
			return;
		}
		callback();
	}
}
