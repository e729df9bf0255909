using UnityEngine;

/// <summary>
/// Re-arms the four power-ups (EMP, grenade, airstrike, drone) whenever Life reports that no
/// power-up is running.
/// </summary>
public class PowerUpLaunch : MonoBehaviour
{
	public static bool Powerup_Ready;
	public static bool Powerup_Ready2;
	public static bool Powerup_Ready3;
	public static bool Powerup_Ready4;

	void Update()
	{
		if (Life.Powerup_Launch && !Automation.Powerup_Active)
		{
			Powerup_Ready = true;
			Powerup_Ready2 = true;
			Powerup_Ready3 = true;
			Powerup_Ready4 = true;
		}
	}
}
