/*
 * Drives the player's turret each frame. It pins the turret in place, drains a shared power slider
 * while no power-up runs, finds the barrels and gun objects of whichever weapon is active, and
 * fires that weapon once Shoot has set a pending-shot flag. The drone, grenade, airstrike and EMP
 * entry points each check saved level and progress values and a slider ceiling, then push the
 * slider back up, spawn a prefab from Resources and clear a ready flag on PowerUpLaunch. Grenade
 * use takes several calls: Activate_grenade_launch arms it, Update tilts the view and moves a
 * target marker, and the next shot launches it.
 */
using UnityEngine;

public class Automation : MonoBehaviour 
{
	public GameObject  Alaram_Sound;
	public GameObject  Drone_Sound;
	public GameObject  AirStrike_sound;
	public GameObject  Emp_sound;
	public GameObject  PlayArea_BgSound;
	/// <summary>
	/// Found by name in Awake and muted or unmuted with the other effect sources there.
	/// </summary>
	public static GameObject Grand_Sound;

   	/// <summary>
   	/// Every sound play in this class and the alarm activation check this flag first.
   	/// </summary>
   	bool IsSound = false;
    bool UpMove;
	bool SideMove;
	/// <summary>
	/// Pending-shot request set by Shoot. The first matching branch in Firing or Generate_grenade
	/// consumes it, and it stays set until some branch matches.
	/// </summary>
	bool Shooted;
	public static GameObject Robot;

	public static  GameObject Barrel;					// barrel from which bullet launch
	public static  GameObject Barrel1;
	public static  GameObject Bullet1;		// object to be shot
	public static  GameObject Bullet;
	public float range;
	public float Range1;		
	public float PowerUpTimer;

	public Texture2D cursorImage;

	public GameObject LaserGun;
	public GameObject ElectroGun;
	public GameObject Main_gun;

	public static bool Emp_Att;
	public static bool Gre_Att;
	public static bool Air_Att;
	public static bool Dro_Att;

	Quaternion rotation;
	Texture2D crosshairTexture;
	Rect position;
	public GameObject Gun;
	public GameObject Gun1;
	Quaternion rotations;

	int power;

	GameObject instanceBullet;
	GameObject Robots;
	GameObject ClosestTarget;
	GameObject ro;

	float distance;
	float timer2;

	Vector3 positioning;
	Vector3 diff;
	Vector3 Currentdist;

	public GameObject Contact_destroyer;
	GameObject contact_dest_barrel;

	/// <summary>
	/// The electric gun's cooldown: the ready flag lets the timer run, and a shot is allowed only
	/// while the timer reads exactly zero.
	/// </summary>
	bool electric_shot_ready =  false;
	bool contact_dest_ready =  false;

	float electric_shot_timer =  0f;
	float contact_dest_timer;

	float gun_angle_x;
	float gun_angle_y;

	public static bool EmpBlastAttack;
	public static bool GrenadeAttack;
	public static bool AirstrikeAttack;

	public static bool Powerup_Active;

	
	RaycastHit hit;
	Vector3 target;
	public LayerMask layers;
	public GameObject  vis_target;
	bool grenade_launch_active = false;
	public GameObject  grenade_gen;
	public GameObject  powerSlider;
	public GameObject  ScoreBoard;
	bool grenade_tar_repos = false;

	public GameObject gun_particle1;
	public GameObject gun_particle2;
	public GameObject Emp_paricle;


	/// <summary>
	/// Static fields keep their values across scene loads, so the attack flags are cleared here
	/// along with the per-level saved counters. The power slider is shown only above level 6.
	/// </summary>
	void Start () 
	{
			if(PlayerPrefs.GetInt("LevelNum") > 6)
	{
		powerSlider.SetActive(true);
	}

  		Time.timeScale = 1.0f;
		PlayerPrefs.SetInt("FinalScore", 0);
		PlayerPrefs.SetInt("distanceShot", 0);
		PlayerPrefs.SetInt("DocX_Saved", 0);
		PlayerPrefs.SetInt("Fuffy" , 0);
		PlayerPrefs.SetInt("Minimop" , 0);
		PlayerPrefs.SetInt("Drowins" , 0);
		PlayerPrefs.SetInt("Viphexs" , 0);
		PlayerPrefs.SetInt("PosNum",0);
		PlayerPrefs.SetInt("Destry" , 0);
		PlayerPrefs.SetInt("Died" , 0);
		PlayerPrefs.SetInt("Destro_Died" , 0);

	Shooted   = false;
    Powerup_Active = false;
    Emp_Att = false;
    Air_Att = false;
    Dro_Att = false;
    Gre_Att = false;
 
 	 Robot = GameObject.Find("Robot");
     Barrel = GameObject.Find("Barrel");
     Barrel1 = GameObject.Find("Barrel1");
	 Screen.showCursor = false;

	 electric_shot_ready =  false;
	 electric_shot_timer = 0f;
	 contact_dest_ready =  false;
	 contact_dest_timer = 0f;

	 grenade_launch_active = false;
	 grenade_tar_repos = false;
	}


    void Awake()
	{
	  Grand_Sound = GameObject.Find("Grand_sound");

      // BgMusic 0 means sound effects on, and IsSound follows it; Music 1 mutes only the
      // background music.
      if(PlayerPrefs.GetInt("BgMusic") == 0)
         {
			Alaram_Sound.GetComponent<AudioSource>().audio.mute = false;  
			Drone_Sound.GetComponent<AudioSource>().audio.mute = false;
			AirStrike_sound.GetComponent<AudioSource>().audio.mute = false;  	
			Grand_Sound.GetComponent<AudioSource>().audio.mute = false;  
			Emp_sound.GetComponent<AudioSource>().audio.mute = false;
			IsSound = true;

			if(PlayerPrefs.GetInt("Music") == 1)
			{
			PlayArea_BgSound.GetComponent<AudioSource>().audio.mute = true;    
			}
          }
          else
          {
			Alaram_Sound.GetComponent<AudioSource>().audio.mute = true;  
			Drone_Sound.GetComponent<AudioSource>().audio.mute = true;
			AirStrike_sound.GetComponent<AudioSource>().audio.mute = true; 	
			Grand_Sound.GetComponent<AudioSource>().audio.mute = true; 
			PlayArea_BgSound.GetComponent<AudioSource>().audio.mute = true;
			Emp_sound.GetComponent<AudioSource>().audio.mute = true;
			IsSound = false;
          }

         if(PlayerPrefs.GetInt("BgMusic") == 0)
         {
		IsSound = true;
          }
          else
          {
		IsSound = false;
          }


	}

    void FixedUpdate()
    {
    	
    }
    /// <summary>
    /// Drone power-up: needs final level 15 or higher, at least 3 Medals20, Powerup_Ready4, and a
    /// slider at or below 0.394. Adding 0.576 to the highest allowed value, 0.394, gives 0.97. The
    /// drone spawns 2 units above the turret and keeps only the turret's yaw.
    /// </summary>
    public void Send_drone()
    {


    if(PlayerPrefs.GetInt("FinalLevelNum") >= 15 && PlayerPrefs.GetInt("Medals20") >= 3  &&  PowerUpLaunch.Powerup_Ready4 && powerSlider.GetComponent<UISlider>().value <= 0.394f)
    {
    Powerup_Active = true;
    Dro_Att = true;
    PowerUpLaunch.Powerup_Ready4 = false;
	powerSlider.GetComponent<UISlider>().value += 0.576f;
	Instantiate(Resources.Load("drone"),new Vector3(transform.position.x,transform.position.y +2.0f,transform.position.z),Quaternion.Euler(0,transform.eulerAngles.y,0));

       if(IsSound)
       {
       Drone_Sound.GetComponent<AudioSource>().audio.Play();
       }
    }
    }
void Update () 
{	

	// The alarm runs while the value of the object named "Slider" is above 0.5 but not exactly
	// 1.0, and is switched off while GUIPlayArea pauses for it.
	if(GameObject.Find("Slider").GetComponent<UISlider>().value > 0.5f && GameObject.Find("Slider").GetComponent<UISlider>().value != 1.0f)
	{
		if(!GUIPlayArea.Pause_For_Allaram)
		{
		if(IsSound )
			{
			Alaram_Sound.SetActive(true);
			}
		}
		else
		{
		 Alaram_Sound.SetActive(false);
		}
		}
	else
	{
       Alaram_Sound.SetActive(false);
	}

// The turret's world position is forced to this fixed point every frame, so only its rotation ever
// changes.
this.transform.position = new Vector3(0.0f,3.3f,9.0f);
Physics.IgnoreLayerCollision(10,11,true);
Physics.IgnoreLayerCollision(13,14,true);


// While no power-up is active, the slider loses 0.036 once per accumulated second. Example:
// draining from 0.5 to the 0.036 floor takes (0.5 - 0.036) / 0.036 ≈ 13 seconds.
if(!Powerup_Active)
{
PowerUpTimer += Time.deltaTime;
Emp_paricle.SetActive(false);
if(PowerUpTimer > 1.0f)
{	
powerSlider.GetComponent<UISlider>().value -= 0.036f;
PowerUpTimer = 0.0f;
}
}
// The floor of 0.036 equals the Airstrike threshold, so an airstrike is only possible once the
// slider has fully drained.
if(powerSlider.GetComponent<UISlider>().value <= 0.036f)
{
powerSlider.GetComponent<UISlider>().value = 0.036f;
}

// Barrels and guns are looked up again every frame for the active weapon. The contact destroyer
// sets only Gun and its own barrel, so Gun1 keeps its earlier value.
if(LaserGun.gameObject.activeInHierarchy == true)
{
	Barrel = GameObject.Find("Barrel");
	Barrel1 = GameObject.Find("Barrel1");

	Gun =  GameObject.Find("Laser_Gun");
	Gun1 =  GameObject.Find("Laser_Gun1");
}
	if(ElectroGun.gameObject.activeInHierarchy == true)
{
	Barrel = GameObject.Find("Barrel");
	Barrel1 = GameObject.Find("Barrel1");

	Gun =  GameObject.Find("Electro_Gun");
	Gun1 =  GameObject.Find("Electro_Gun1");
}

	if(Contact_destroyer.gameObject.activeInHierarchy == true)
{
	contact_dest_barrel = GameObject.Find("contact_dest_barrel");
	Gun =  GameObject.Find("Contact_dest");
}

Physics.IgnoreLayerCollision(10,11,true);

// Firing runs before Generate_grenade. Every weapon branch in Firing skips while a grenade launch
// is armed, which leaves the pending shot for the grenade.
this.Firing();
Generate_grenade();

}


	/// <summary>
	/// Uses the same checks as the launch in Generate_grenade (level 11, 3 Medals10,
	/// Powerup_Ready2, slider ≤ 0.509). It only arms the launch, shows the target marker and hides
	/// the crosshair. Powerup_Ready2 is cleared at launch.
	/// </summary>
	public void Activate_grenade_launch()
	{

		if(PlayerPrefs.GetInt("FinalLevelNum") >= 11 && PlayerPrefs.GetInt("Medals10") >= 3  &&  PowerUpLaunch.Powerup_Ready2 && powerSlider.GetComponent<UISlider>().value <= 0.509f)
		{
		GrenadeAttack = true;
		grenade_launch_active = true;
		vis_target.gameObject.SetActive(true);
		grenade_tar_repos = false;

		GameObject.Find("crosshairs").renderer.enabled = false;

		}
	}

   /// <summary>
   /// AirstrikeAttack is set before any check. The level must be between 16 and 20 inclusive and
   /// the slider must be drained to 0.036. Powerup_Active and Air_Att are set even when
   /// Powerup_Ready3 is false. 0.036 + 0.864 = 0.9.
   /// </summary>
   public void Airstrike()
   {
   
  AirstrikeAttack = true;
  if(PlayerPrefs.GetInt("FinalLevelNum") >= 16 && PlayerPrefs.GetInt("Medals15") >= 3 && PlayerPrefs.GetInt("FinalLevelNum") <= 20 && powerSlider.GetComponent<UISlider>().value <= 0.036f)
  {
  Powerup_Active = true;
  Air_Att = true;	
  if(PowerUpLaunch.Powerup_Ready3)
 {
	PowerUpLaunch.Powerup_Ready3 = false;
	Instantiate(Resources.Load("Airstrike_Generator"));

    powerSlider.GetComponent<UISlider>().value += 0.864f;

      if(IsSound)
       {
       AirStrike_sound.GetComponent<AudioSource>().audio.Play();
       }

	}
   }
}

/// <summary>
/// The gate is level 6 or higher, L4_Kills at least 18, and slider ≤ 0.685. Adding 0.288 gives at
/// most 0.973. The EMP particle stays on until Update sees no active power-up.
/// </summary>
public void EMP()
{

 EmpBlastAttack = true;
 if(PlayerPrefs.GetInt("FinalLevelNum") >= 6 && PlayerPrefs.GetInt("L4_Kills") >= 18 && powerSlider.GetComponent<UISlider>().value <= 0.685f)
 {
 Powerup_Active = true;
 Emp_Att = true;	

 if(PowerUpLaunch.Powerup_Ready)
 {
 Emp_paricle.SetActive(true);	
 PowerUpLaunch.Powerup_Ready = false;
 if(EmpBlastAttack)
{

Instantiate(Resources.Load("EMP"));
powerSlider.GetComponent<UISlider>().value += 0.288f;
	EmpBlastAttack = false;
	power -= 30;

      if(IsSound)
       {
       Emp_sound.GetComponent<AudioSource>().audio.Play();
       }
		}
	 }
	}
}


/// <summary>
/// Only records the request; the shot fires in the next Update.
/// </summary>
public void Shoot()
	{
	Shooted = true;
	}
void Firing()
{

	// The laser has no cooldown and fires one bullet per barrel. The muzzle particles are on only
	// in frames where a laser shot fires.
	if(Shooted == true && LaserGun.gameObject.activeInHierarchy == true && !grenade_launch_active)
	{
	Bullet = Instantiate(Resources.Load("Bullet") , Barrel.transform.position , Gun.transform.rotation) as GameObject;
	Bullet1 = Instantiate(Resources.Load("Bullet") , Barrel1.transform.position , Gun1.transform.rotation) as GameObject;
	Shooted = false;

	gun_particle1.SetActive(true);
	gun_particle2.SetActive(true);


     if(IsSound)
 {
  GameObject.Find("LaserGun_Sound").GetComponent<AudioSource>().audio.Play();
 }

	}
	else
	{
		gun_particle1.SetActive(false);
		gun_particle2.SetActive(false);
	}

	// Cooldown trace: a shot sets ready while the timer is still 0, the timer grows from the next
	// frame, and once it passes 1.0 it returns to 0. A shot requested during the cooldown stays
	// pending and fires then.
	if(electric_shot_ready == true)
	{
		electric_shot_timer += Time.deltaTime;
	}
	if(electric_shot_timer > 1.0f)
	{
		electric_shot_timer = 0.0f;
		electric_shot_ready = false;
	}

	// Plays the animations on ElectroGun's children at indices 1 and 2, then fires one electric
	// shot per barrel.
	if(Shooted == true && electric_shot_timer == 0.0f && ElectroGun.gameObject.activeInHierarchy == true && !grenade_launch_active)
	{
		electric_shot_ready = true;
		ElectroGun.transform.GetChild(1).gameObject.animation.Play();
		ElectroGun.transform.GetChild(2).gameObject.animation.Play();
		Bullet = Instantiate(Resources.Load("electric_shot") , Barrel.transform.position , Gun.transform.rotation) as GameObject;
		Bullet1 = Instantiate(Resources.Load("electric_shot") , Barrel1.transform.position , Gun1.transform.rotation) as GameObject;
		Shooted = false;


	     if(IsSound)
		 {
		  GameObject.Find("ElectroGun_Sound").GetComponent<AudioSource>().audio.Play();
		 }


	}

	if(contact_dest_ready == true)
	{
		contact_dest_timer += Time.deltaTime;
	}
	
		// Same one-second cooldown as the electric gun, but a single projectile leaves from
		// contact_dest_barrel.
		if(contact_dest_timer > 1.0f)
	{
		contact_dest_timer = 0.0f;
		contact_dest_ready = false;
	}

	if(Shooted == true && contact_dest_timer == 0.0f && this.Contact_destroyer.gameObject.activeInHierarchy == true && !grenade_launch_active)
	{
		contact_dest_ready = true;
		Bullet = Instantiate(Resources.Load("contact_dest") , contact_dest_barrel.transform.position , Gun.transform.rotation) as GameObject;
		Shooted = false;


	     if(IsSound)
		 {
		  GameObject.Find("ContactDestoyer_Sound").GetComponent<AudioSource>().audio.Play();
		 }

	}

}

	/// <summary>
	/// GrenadeAttack is set at the start of each call, so the spawn block below runs whenever the
	/// launch conditions hold.
	/// </summary>
	public void Generate_grenade()
	{
		GrenadeAttack = true;

		if(grenade_launch_active)
		{
			// Slerp with 0.2 closes about a fifth of the remaining pitch gap per frame (0 → 1.8 →
			// 3.24 …). The view counts as repositioned once the pitch rounds to 9.
			if(Mathf.Round(transform.eulerAngles.x) != 9 && !grenade_tar_repos)
			{
			transform.rotation = Quaternion.Slerp(transform.rotation , Quaternion.Euler(9.0f , transform.eulerAngles.y , 0) , 0.2f);
			}
			else
			{
			grenade_tar_repos = true;
			}
		}

	// After repositioning, a forward ray of up to 100 units against the chosen layers places the
	// target marker where it hits.
	if (Physics.Raycast (transform.position, transform.forward, out hit, 100, layers) && grenade_tar_repos)
	{
		vis_target.transform.position = hit.point;
	}

		
		// Rechecks Powerup_Ready2 and the 0.509 ceiling at launch time. Adding 0.468 to 0.509
		// gives 0.977.
		if(Shooted == true && grenade_launch_active == true && PowerUpLaunch.Powerup_Ready2 && powerSlider.GetComponent<UISlider>().value <= 0.509f )
		{
		Powerup_Active = true;
		Gre_Att = true;	
		PowerUpLaunch.Powerup_Ready2 = false;
			Shooted = false;
			grenade_launch_active = false;


		if(GrenadeAttack)
		{
			powerSlider.GetComponent<UISlider>().value += 0.468f;
			Instantiate(Resources.Load("Grenade"));
			GrenadeAttack = false;
		}

		GameObject.Find("crosshairs").renderer.enabled = true;
		}
	}
}
