/*
 * Shows a power-up bar through the material's _Cutoff, mapping Life_Bar from 1..255 to 0..1; it
 * grows while Automation.Powerup_Active holds, then counts down by one each frame from 255.
 */
using UnityEngine;

public class Life : MonoBehaviour 
{
	public float Life_Bar;
	public float Decreased_Value;

	public static bool Decrement;
	public static bool Powerup_Launch;

	void Start () 
	{
		Decrement = false;
		Powerup_Launch = true;
	}


	void Update () {
	
		if(Automation.Powerup_Active && !Decrement)
		{
			Life_Bar *= 1.2f;
			renderer.material.SetFloat("_Cutoff",Mathf.InverseLerp(1f,255f,Life_Bar ++));
		}
	
		if(Life_Bar >= 255f)
		{
			Decrement = true;
		}
	
		if(Decrement)
		{
			renderer.material.SetFloat("_Cutoff",Mathf.InverseLerp(1f,255f,Life_Bar --));
		}
	
		// The clamp below turns a fractional value stepped past zero into 0, so this check is met
		// a frame later.
		if(Life_Bar == 0)
		{
			Powerup_Launch = true;
			Decrement = false;
			Automation.Powerup_Active = false;
		}
	
		Life_Bar = Mathf.Clamp(Life_Bar,0,255);
	}
}
