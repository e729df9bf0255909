using UnityEngine;

/// <summary>
/// Both timers share one spawn position, so each explosion appears where the previous trigger chose
/// and then picks the spot for the next one, whichever timer fires.
/// </summary>
public class bg_explosions : MonoBehaviour {

	/*
	 * Instantiates background explosion effects at random periods
	 * Uses only one effect
	 */


	//globals
	GameObject explosion_effect;			//stores the explosion effect
	float explosion_timer_1;				//timer to keep track of time for explosion 1
	float explosion_timer_2;				//timer to keep track of time for explosion 2
	float explosion_trigger_time_1;			//random time interval for explosion 1
	float explosion_trigger_time_2;			//random time interval for explosion 2
	float x_limit;							//position constraint for x axis
	float y_limit;							//position constraint for y axis
	float z_limit;							//position constraint for z axis
	
	//Use this for initialization
	void Start () 
	{
		//load the explosion effect/GameObject
		explosion_effect = Resources.Load ("bg_explosions") as GameObject;
		
		//initialise timers
		explosion_timer_1 = 0;
		explosion_timer_2 = 0;
		
		//random interval for each explosion
		explosion_trigger_time_1 = Random.Range (1, 8);
		// The integer overload excludes the upper bound, so the first delays are whole seconds
		// from 1 to 7.
		explosion_trigger_time_2 = Random.Range (1, 8);

		//random spawn positions
		x_limit = Random.Range (-60, 60);
		y_limit = Random.Range (10, 30);
		// The first depth is 50 to 99; later spawns use 90 to 189.
		z_limit = Random.Range (50, 100);

	}
	
	//Update is called once per frame
	void Update ()
	{
		//track time for each explosion
		explosion_timer_1 += Time.deltaTime;
		explosion_timer_2 += Time.deltaTime;

		//call explosion method after time exceeds random trigger period
		Explosions (ref explosion_timer_1, ref explosion_trigger_time_1);
		Explosions (ref explosion_timer_2, ref explosion_trigger_time_2);
	}

	//Explosions method to set random positions and trigger explosion
	void Explosions (ref float explosion_timer, ref float explosion_trigger_time)
	{
		//trigger the event
		//instantiate new explosion effect each time
		if (explosion_timer > explosion_trigger_time)
		{
	
			Instantiate (explosion_effect, new Vector3 (x_limit, y_limit, z_limit), Quaternion.identity);
			//set new random spawn positions
			x_limit = Random.Range (-60, 60);
			y_limit = Random.Range (10, 30);
			z_limit = Random.Range (90, 190);
			//reset the timer
			explosion_timer = 0;
			// Later delays are only 3 or 4 seconds, since 5 is excluded.
			explosion_trigger_time = Random.Range (3, 5);

		}

	}

}
