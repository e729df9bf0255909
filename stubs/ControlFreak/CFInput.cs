// Stand-in for the Control Freak touch kit: CFInput, its replacement for the engine's Input axes.
using System;
using UnityEngine;

/// <summary>
/// Axes read from the engine's touches through the scene's TouchController (the latest one woken
/// or used): "Horizontal" and "Vertical" are its stick 0's reading (see TouchStick: the first
/// finger's offset from where it went down, -1..1); "Mouse X" and "Mouse Y" are its zone 0's uni
/// touch movement this frame in pixels (see TouchZone). 0 without a touch. With no controller in
/// the scene a stick and zone of CFInput's own are read instead; those learn where a finger went
/// down only if read in the frame it went down.
/// </summary>
public static class CFInput
{
	static readonly TouchStick ownStick = new TouchStick();
	static readonly TouchZone ownZone = new TouchZone();

	public static float GetAxis(string axisName)
	{
		TouchController ctrl = TouchController.latest;
		switch (axisName)
		{
			case "Horizontal":
				return (ctrl != null ? ctrl.GetStick(0) : ownStick).Reading().x;
			case "Vertical":
				return (ctrl != null ? ctrl.GetStick(0) : ownStick).Reading().y;
			case "Mouse X":
				return (ctrl != null ? ctrl.GetZone(0) : ownZone).GetUniDragDelta(TouchCoordSys._pixelBased, true).x;
			case "Mouse Y":
				return (ctrl != null ? ctrl.GetZone(0) : ownZone).GetUniDragDelta(TouchCoordSys._pixelBased, true).y;
		}
		throw new ArgumentException("CFInput: there is no axis named " + axisName);
	}
}
