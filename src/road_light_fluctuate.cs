using UnityEngine;

public class road_light_fluctuate : MonoBehaviour {
	
	
	/*
	 * This script is mainly used to create fluctuating lighting effect
	 * on the roadway when the player is sitting in the car and waiting for 
	 * a level to be loaded
	 * Utlilizes Time.deltaTime and Random.Range
	 */
	
	
	//globals
	float fluctuation;			//colour values that are varied randomly
	float main_time;			//track time since start of new segment
	float fluct_time;			//sequential fluctuation time
	float clear_time;			//lighting reset time (no fluctuation)
	bool color_reset;			//flag to reset lighting colour of quad
	
	//Use this for initialization
	void Start () {
		//reset colour to full lighting at start
		color_reset = false;
		//initialise two random times between provided range for fluctuation and normal lighting
		fluct_time = Random.Range(1,4);
		// The integer overload gives a flicker time of 1 to 3 s and a steady time of 5 or 6 s.
		clear_time = Random.Range(5,7);
	}
	
	//Update is called once per frame
	void Update () {
		
		main_time += Time.deltaTime;
		//using if conditions with time values to create flickering lighting effect
		if (!color_reset && main_time < clear_time)
		{
			// White is applied once per cycle, not every frame.
			color_reset = true;
			renderer.material.color = new Color(1,1,1,1);
		}
		else if (main_time > clear_time && main_time < fluct_time + clear_time)
		{
			// An integer from 60 to 99 divided by 100 gives a grey level from 0.60 to 0.99.
			fluctuation = Random.Range(60,100);
			fluctuation = fluctuation/100;
			renderer.material.color = new Color(fluctuation, fluctuation, fluctuation,1);
		}
		else if (main_time > fluct_time + clear_time)
		{
			Debug.Log("entered");
			fluct_time = Random.Range(1,4);
			clear_time = Random.Range(5,7);
			// Restarting the cycle with fresh random durations makes the flicker pattern vary.
			main_time = 0;
			color_reset = false;
		}
		
	}
	
}
