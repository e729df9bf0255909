using UnityEngine;

public class camera_shake : MonoBehaviour {
	
	
	/*
	 * This script is used to implement a camera shake effect.
	 * Can either be used to constantly simulate an earthquake type effect
	 * or can be triggered to perform a specific camera shake.
	 * Uses sin function to vary x and y angles over time.
	 * Rotates camera only in x and y axis.
	 */
	
	
	//globals
	Vector3 ini_pos;		//stores initial position
	Vector3 ini_rot;		//stores initial rotation
	public float shake_time;	//displacement time of shake
	public float loop_delay;	//delay time for loop mode of shake
	float loop_temp_time;	//time tracker to implement loop mode
	float temp_time;		//time tracker variable to trigger shake and track it
	public float v_amplitude;	//x axis displacement amplitude
	public float h_amplitude;	//y axis displacement amplitude
	float v_temp;			//variable for storing randomly generated v_amplitude
	float h_temp;			//variable for storing randomly generated h_amplitude
	public bool shake_cam;	//flag to turn camera shake on and off
	public bool loop_mode;	//flag to manage looping
	
	
	//Use this for initialization
	void Start () {
	
		//set default initial parameters for loop shake
		ini_rot = transform.localEulerAngles;
		// These defaults replace any values set in the Inspector for the public fields.
		loop_delay = 0.5f;
		shake_cam = false;
		shake_time = 0.2f;
		v_amplitude = 0.6f;
		h_amplitude = 0.2f;
	
	}
	
	//Update is called once per frame
	void Update () {
	
		//loop mode of shaking is turned on
		if (loop_mode)
		{
			//reset any temp time if exists; temp time used for triggered shake
			temp_time = 0; 
			//increment loop_temp_time
			loop_temp_time += Time.deltaTime;
			
			//set new rotation after some minor displacement using sin and cosine functions
			if (loop_temp_time < shake_time)
			{
				// Only x is offset from the stored rotation; y swings around zero and z is forced
				// to zero. The Sin/Cos argument is in radians, so at 60 per second one swing takes
				// about 0.105 s, roughly two swings in the default 0.2 s.
				transform.localEulerAngles = new Vector3 (ini_rot.x + v_amplitude*Mathf.Cos((loop_temp_time)*60), h_amplitude*Mathf.Sin((loop_temp_time)*60), 0);
			}
			//wait for loop_delay
			else if (loop_temp_time < shake_time + loop_delay)
			{
				// Hold still for loop_delay; with the defaults one full cycle lasts 0.2 + 0.5 =
				// 0.7 s.
				transform.localEulerAngles = ini_rot;
			}
			//reset
			else
			{
				// The reset frame leaves the rotation untouched; it was already restored during
				// the hold.
				loop_temp_time = 0;
			}
			
		}
		//loop mode is off; trigger has to be activated
		else
		{
			//reset loop time
			loop_temp_time = 0; 
			
			//triggered shake is called
			if (shake_cam)
			{
				//track time
				temp_time += Time.deltaTime;

				//shake occurs within the shake_time interval
				if (temp_time < shake_time)
				{
					//use sin and cosine functions to vary shake similar to sea waves
					transform.localEulerAngles = new Vector3 (ini_rot.x + v_amplitude*Mathf.Cos((temp_time)*60), h_amplitude*Mathf.Sin((temp_time)*60), 0);
				}
				//shake trigger is turned off and reset after shake_time
				else
				{
					// Clearing the flag makes one trigger give exactly one shake; setting it again
					// starts a new one from zero.
					shake_cam = false;
					//reset
					temp_time = 0; 
					//set to initial rotation
					transform.localEulerAngles = ini_rot; 
				}
		
			}
			
		}

	}
	
}
