/*
 * Turns the touch controller's aim stick into static gun movement values and its fire zone into
 * the GunPonting.Shooted flag.
 */
using UnityEngine;


public class Shooting : MonoBehaviour 
{
	public const int STICK_AIM = 0;
	/// <summary>
	/// Both are 0, selecting the controller's first stick and first zone.
	/// </summary>
	public const int ZONE_FIRE = 0;

	public static Vector3 GunMoveX, GunMoveY;

	public static float  GunX, GunY;
	


	public TouchController ctrl;


	void Update()
	{
		if (ctrl != null)
		{
			TouchStick stick = ctrl.GetStick (STICK_AIM);
			TouchZone zone = ctrl.GetZone (ZONE_FIRE);
				if (stick.Pressed ())
				{
					GunMoveX.x = CFInput.GetAxis("Horizontal");
					GunMoveY.y = CFInput.GetAxis ("Vertical");
				}
				else 
				{
					GunMoveX.x = 0;
					GunMoveY.y = 0;
				} 

				if (zone.MultiPressed ()) 
				{
					 
				}

				// Shooted is true only in frames where JustUniReleased holds, and false in all
				// others.
				if (zone.JustUniReleased ()) 
				{

					GunPonting.Shooted = true;
				}
				else
				{
					GunPonting.Shooted = false;
				}
			}
		}
	}
