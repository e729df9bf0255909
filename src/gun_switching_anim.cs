/*
 * Swaps among three gun objects by sliding the holder back and forward along local z, driven by
 * tilting the device. Update turns a tilt-and-return on the x axis into a step of gun_count.
 * buttonpressed clamps that count by unlock values in PlayerPrefs and raises one gun flag plus
 * switch_guns. Update then runs remove, activate and place over several frames. is_placed gates
 * both tilt input and the start of removal. Start copies two unlock values into their stored keys
 * when they are larger.
 */
using UnityEngine;

public class gun_switching_anim : MonoBehaviour {
	
	public bool is_placed, is_removed;
	public GameObject laser_gun,ectro_gun,contact_destroy_gun;

	
	float guns_remove_speed, guns_positioning_speed, guns_offset, guns_initial_pos;
	bool remove_guns, place_guns,initial_place, LaserGun, ElectroGun, Contact_dest_gun, switch_guns ;
	Vector3 initial_pos;
	int i = 0;
	public int gun_count = 0;
	public int  WeaponUnlock2,WeaponUnlock1;
	float current_axis_x;
    public bool gun_next;
    public bool gun_prev;
	public bool gunswitch;
	
	bool prev_gun; 
	bool next_gun;

	// Use this for initialization
	void Start () 
	{
		
		remove_guns = false; 
		
		LaserGun = false;
		ElectroGun = false;
		Contact_dest_gun = false;
		
		guns_remove_speed = 4.0f;
		guns_positioning_speed = 4.0f;
		guns_offset = 1.5f;
		// The placed position is 1.5 units beyond the starting local z, and removal stops back at
		// the starting z. Because place_guns starts true, the gun first slides in for about 0.375
		// s at 4 units/s.
		guns_initial_pos = transform.localPosition.z + guns_offset;
		switch_guns = false;
		
		is_placed = false;
		is_removed = false;
		
		initial_place = false;
		place_guns = true;
		
		initial_pos = transform.position;

		gun_count = 0;
        gun_next = false;
        gun_prev = false;
		
		WeaponUnlock1 = PlayerPrefs.GetInt("WeaponUnlock1");
		
		// The stored key is only ever raised, so it keeps the largest value seen.
		if (WeaponUnlock1 > PlayerPrefs.GetInt("1_WeaponUnlock"))
		{
			PlayerPrefs.SetInt("1_WeaponUnlock",WeaponUnlock1);	
		}
		
		WeaponUnlock2 = PlayerPrefs.GetInt("DocXSaved10");
		
		if (WeaponUnlock2 > PlayerPrefs.GetInt("2_WeaponUnlock"))
		{
			PlayerPrefs.SetInt("2_WeaponUnlock",WeaponUnlock2);	
		}
		
	}
	
	// Update is called once per frame
	void Update () 
	{
		
		// On the first pass with is_placed this only starts removal. Once removal ends, the chosen
		// gun is activated and placing begins.
		if (LaserGun && !ElectroGun && !Contact_dest_gun && switch_guns)
		{
			if (is_placed)
				remove_guns = true;
			if (is_removed)
			{
				laser_gun.gameObject.SetActive(true);
				ectro_gun.gameObject.SetActive(false);
				contact_destroy_gun.SetActive(false);
				
				place_guns = true;
				switch_guns = false;
			}
		}
		
		if (!LaserGun && ElectroGun && !Contact_dest_gun && switch_guns )
		{
			if (is_placed)
				remove_guns = true;
			
			if (is_removed)
			{
				
				ectro_gun.gameObject.SetActive(true);
				laser_gun.gameObject.SetActive(false);
				contact_destroy_gun.SetActive(false);
				
				place_guns = true;
				switch_guns = false;
			}
		}
		if (!LaserGun && !ElectroGun && Contact_dest_gun && switch_guns)
		{
			if (is_placed)
				remove_guns = true;
			if (is_removed)
			{
				ectro_gun.gameObject.SetActive(false);
				laser_gun.gameObject.SetActive(false);
				contact_destroy_gun.SetActive(true);
				
				place_guns = true;
				switch_guns = false;
			}
		}
		
		
		//removing the guns
		if (remove_guns)
		{
			is_placed = false;
			if (transform.localPosition.z > (guns_initial_pos - guns_offset))
			{
				transform.Translate(0,0,(-guns_remove_speed*Time.deltaTime),Space.Self);
			}
			else
			{
				is_removed = true;
				remove_guns = false;
			}
			
			
		}
		
		//Placing the guns
		if(place_guns)
		{
			if (transform.localPosition.z < guns_initial_pos)
			{
				transform.Translate(0,0,(guns_remove_speed*Time.deltaTime),Space.Self);
			}
			else
			{
				place_guns = false;
				is_removed = false;
				is_placed = true;
			}
			
		}
		
		
		// Each switch needs two steps. The tilt must first pass ±0.25 to arm, then return to 0 or
		// beyond to fire. For example, x = 0.3 followed by x = -0.1 raises gun_count once.
		current_axis_x = Input.acceleration.x;
		
		if (current_axis_x > 0.25f && !gun_next && is_placed == true) 
		{
			gun_next = true;
		}
		
		if (current_axis_x <= 0 && gun_next && is_placed == true) 
		{
			gun_next = false;
			gunswitch = true;
			gun_count++;
		}
			
		if (current_axis_x < -0.25f && !gun_prev && is_placed == true) 
		{
			gun_prev = true;
		}
		if (current_axis_x >= 0 && gun_prev && is_placed == true) 
		{
			gun_prev = false;
			gunswitch = true;
			gun_count--;
		}
			
		if (gunswitch && is_placed==true) 
		{
			gunswitch = false;
			buttonpressed ();
		}
		
	}
	
	
	public void buttonpressed()
	{
		//change gun
		if (PlayerPrefs.GetInt("1_WeaponUnlock") < 4) 
		{
			// A clamp to 0..0 forces the first gun while 1_WeaponUnlock is below 4.
			gun_count = Mathf.Clamp(gun_count,0,0);	
		}
		
		if (PlayerPrefs.GetInt("FinalLevelNum") >= 6 &&  PlayerPrefs.GetInt("FinalLevelNum") < 11   &&  PlayerPrefs.GetInt("1_WeaponUnlock") >= 4) 
		{
			gun_count = Mathf.Clamp(gun_count,0,1);	
		}
		if (PlayerPrefs.GetInt("FinalLevelNum") >= 11 && PlayerPrefs.GetInt("2_WeaponUnlock") < 4)
		{
			gun_count = Mathf.Clamp(gun_count,0,1);	
		}
		if (PlayerPrefs.GetInt("FinalLevelNum") >= 11 &&  PlayerPrefs.GetInt("2_WeaponUnlock") >= 4)
		{
			gun_count = Mathf.Clamp(gun_count,0,2);	
		}
		
		// This also covers the case no rule above matches, such as level below 6 with unlock 4 or
		// more. It keeps extra tilts from piling up past the ends.
		gun_count = Mathf.Clamp(gun_count,0,2);
		
		// i holds the last applied index. A tilt at either limit, or a first choice of 0, changes
		// nothing.
		if (i == gun_count) 
		{
			return;
		}
		i = gun_count;
		
		// Each index raises exactly one flag, so only one of Update's three switch blocks can
		// match.
		if (i == 0) 
		{
			
			ElectroGun = false;
			LaserGun = true;
			Contact_dest_gun = false;
			switch_guns = true;
		}
		else if (i == 1) 
		{
	
			ElectroGun = true;
			LaserGun = false;
			Contact_dest_gun = false;
			switch_guns = true;
		}
		else if (i == 2) 
		{
			
			ElectroGun = false;
			LaserGun = false;
			Contact_dest_gun = true;
			switch_guns = true;
		}
	}
}
