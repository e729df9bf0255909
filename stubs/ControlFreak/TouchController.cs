// Stand-in for the Control Freak touch kit: TouchController, the component holding the sticks and zones.
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Holds one TouchStick and one TouchZone per index asked for, made on first request. Every frame
/// it refreshes them, so held times count even in frames no script reads them. The latest one
/// woken or used gives CFInput its axes.
/// </summary>
public class TouchController : MonoBehaviour
{
	// The controller CFInput reads; compares equal to null once destroyed.
	internal static TouchController latest;

	// Readonly so that a copy made by Instantiate gets sticks and zones of its own.
	readonly Dictionary<int, TouchStick> sticks = new Dictionary<int, TouchStick>();
	readonly Dictionary<int, TouchZone> zones = new Dictionary<int, TouchZone>();

	public TouchStick GetStick(int index)
	{
		latest = this;
		TouchStick stick;
		if (!sticks.TryGetValue(index, out stick))
		{
			stick = new TouchStick();
			sticks[index] = stick;
		}
		return stick;
	}

	public TouchZone GetZone(int index)
	{
		latest = this;
		TouchZone zone;
		if (!zones.TryGetValue(index, out zone))
		{
			zone = new TouchZone();
			zones[index] = zone;
		}
		return zone;
	}

	void Awake()
	{
		latest = this;
	}

	void Update()
	{
		foreach (TouchStick stick in sticks.Values)
		{
			stick.Refresh();
		}
		foreach (TouchZone zone in zones.Values)
		{
			zone.Refresh();
		}
	}
}
