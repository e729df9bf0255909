// Stand-in for the Control Freak touch kit: TouchCoordSys, the units a touch reading is given in.
/// <summary>
/// Pixels, or fractions of the screen (pixels over Screen.width and Screen.height).
/// </summary>
public enum TouchCoordSys
{
	_percBased,
	_pixelBased
}
