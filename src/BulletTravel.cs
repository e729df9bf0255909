/*
 * Moves laser and electric projectiles forward each frame and removes them by lifetime or on
 * reaching ground height. On a trigger hit with one of the five enemy tags, the projectile lowers
 * that enemy's integer health and its fractional health bar on the tag's nav component, destroys
 * itself and raises the static RobotDied flag.
 */
using UnityEngine;

public class BulletTravel : MonoBehaviour 

{
	public static bool RobotDied;

	Vector3 BulletPoint;
	Vector3 pos,dir;
	float angle;
	public float bullet_speed;
   	GameObject crosshair;
	GameObject [] robots;

	public bool laser_bullet;
   	public bool electric_shot;
   	public bool Viphex_shot;


	float speed_timer =  0f;

	Quaternion rotation;

   	public GameObject guns;

   	public float electro_radius;

   	int Died;

void Start ()
    {

     crosshair = GameObject.Find("crosshair");
     guns = GameObject.Find("Main_gun_holder");
    
	// Lifetimes are 0.45 s for laser, 1.0 s for electric and 1.5 s for Viphex shots. If several
	// flags are set, the earliest scheduled destroy removes the object.
	if(laser_bullet)
	{
	Destroy(this.gameObject , 0.45f);
	}

	if(electric_shot)
	{
		Destroy(this.gameObject , 1.0f);
	}

	if(Viphex_shot)
	{
	Destroy(this.gameObject , 1.5f);
	}
    }

 	void Update () 
 	{
		// Only a laser shot that drops to y ≤ 0.1 spawns road sparks; an electric shot is just
		// removed.
		if(transform.position.y <= 0.1f && laser_bullet)
		{
		Instantiate(Resources.Load("laser_road_sparks") , transform.position , Quaternion.identity);
		Destroy(this.gameObject);
		}

		if(transform.position.y <= 0.1f && electric_shot)
		{
		Destroy(this.gameObject);
		}
    	
    					BulletTravelling();
 	}

 	void OnTriggerEnter(Collider other)
 	{
	 if(other.gameObject.tag == "Fuppy" || other.gameObject.tag == "Minimop" || other.gameObject.tag == "Destro" ||  other.gameObject.tag == "Drowin" || other.gameObject.tag == "Viphex")
	 {
			// A projectile with only Viphex_shot set passes through without dealing damage.
			if(laser_bullet || electric_shot)
			{

				if(other.gameObject.tag == "Fuppy")
				{
					other.gameObject.GetComponent<NavMesh>().FuppyHealth -= 41;
					other.gameObject.GetComponent<NavMesh>().Heath -= 0.34f;
				}
			
				if(other.gameObject.tag == "Minimop")
				{
					other.gameObject.GetComponent<NavMesh>().MiniMopHealth -= 41;
					other.gameObject.GetComponent<NavMesh>().Heath -= 0.5f;
				}
			
				if(other.gameObject.tag == "Destro")
				{
					// Destro takes 8 points and 0.032 of its bar per hit, against 41 points for
					// the other types.
					other.gameObject.GetComponent<DestroNav>().Destro_Health -= 8;
					other.gameObject.GetComponent<DestroNav>().Heath -= 0.032f;
				}			
			
				if(other.gameObject.tag == "Drowin")
				{
					other.gameObject.GetComponent<Dro_NavMesh>().DrowinHealth -= 41;
					other.gameObject.GetComponent<Dro_NavMesh>().Heath -= 0.34f;
				}
			
				if(other.gameObject.tag == "Viphex")
				{
					other.gameObject.GetComponent<Viphex_Nav>().ViphexHealth -= 41;
					other.gameObject.GetComponent<Viphex_Nav>().Heath -= 0.25f;
				}
			

			Destroy(this.gameObject);
			RobotDied = true;
		}
	}
 	}


/// <summary>
/// Movement is per frame in local space. An electric shot crawls at 0.01 for its first 0.4 s. After
/// that both assignments run each frame and the later 1.0 wins.
/// </summary>
private void BulletTravelling()
{
		if(electric_shot)
		{
			bullet_speed = 0.01f;
			speed_timer += Time.deltaTime;
		}
		
		if(speed_timer > 0.4f)
		{
			bullet_speed = 1.0f;
		}

	transform.Translate(0 , 0 , bullet_speed);
}
}
