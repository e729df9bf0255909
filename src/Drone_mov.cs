/*
 * Flies a drone out from its spawn point and back, rocking it and firing paired bullets. Update
 * moves it along its own forward axis. After 45 units it stops moving and firing and turns to face
 * back, then resumes, and it is destroyed when it returns to the start. Meanwhile the child object
 * drone is rolled back and forth between 20 and -20 degrees.
 */
using UnityEngine;

public class Drone_mov : MonoBehaviour 
{
	public GameObject bull0;
	public GameObject bull1;
	public GameObject drone;
	float bullet_time;
	float dir;
	Vector3 initial_pos;
	float dist;
	bool rot;
	bool shoot;
	bool rot_left;
	bool rot_right;
	float ini_rot;
	float lerp_time;
    public GameObject g_l;
    public GameObject g_r;
	// Use this for initialization
	void Start () 
	{
		dir =1;
		initial_pos = transform.position;
		rot = false;
		shoot = true;
		rot_left= true;
		rot_right=false;
		// A yaw above 180 is stored as a negative angle, so 270 becomes -90, and the turn target
		// is ini_rot minus 180.
		if(transform.eulerAngles.y>180)
		{
			ini_rot = transform.eulerAngles.y-360;
		}
		else
		{
			ini_rot = transform.eulerAngles.y;
		}

	}
	
	// Update is called once per frame
	void Update () 
	{
		dist = Vector3.Distance(initial_pos, transform.position);
		if(dist>45 && !rot)
		{
			dir=0;
			shoot = false;
			rot = true;
		}
		if(rot)
		{lerp_time += 3.0f*Time.deltaTime;
			transform.rotation = Quaternion.Slerp(transform.rotation, Quaternion.Euler(transform.eulerAngles.x, ini_rot-180, transform.eulerAngles.z),lerp_time );
		}
		if(rot_left)
		{
			drone.transform.rotation = Quaternion.Slerp(drone.transform.rotation, Quaternion.Euler(drone.transform.eulerAngles.x, drone.transform.eulerAngles.y, 20),3.0f*Time.deltaTime);
		}
		if(rot_right)
		{
			drone.transform.rotation = Quaternion.Slerp(drone.transform.rotation, Quaternion.Euler(drone.transform.eulerAngles.x, drone.transform.eulerAngles.y, -20),3.0f*Time.deltaTime);
		}
		// 12 units a second, 0.2 a frame at 60 frames a second.
		transform.Translate(0, 0, dir*12.0f*Time.deltaTime, Space.Self);
		if(lerp_time>=1.0f)
		{
		dir = 1;
			shoot = true;
		}
		// eulerAngles reports -20 as 340, so these checks flip the roll direction once the angle
		// has rounded to either end.
		if(Mathf.RoundToInt(drone.transform.eulerAngles.z)==20)
		{
			rot_right=true;
			rot_left= false;
		}
		if(Mathf.RoundToInt(drone.transform.eulerAngles.z)==340)
		{
			rot_left= true;
			rot_right=false;
		}
		bullet_time+=Time.deltaTime;
		// With rot set the drone is flying back, and it is removed once its distance from the
		// start rounds to 0, within half a unit.
		if(Mathf.Round(dist)<=0 && rot)
		{
			Destroy(gameObject);
		}
		// The muzzle objects show 0.15 seconds into each cycle; at 0.2 two bullets spawn and the
		// cycle restarts, about five pairs a second. bullet_time keeps growing while shoot is off,
		// so firing resumes at once.
		if(bullet_time>0.15f && shoot)
		{
            g_l.gameObject.SetActive(true);
            g_r.gameObject.SetActive(true);
        }
        if (bullet_time > 0.2f && shoot)
        {
            Instantiate(Resources.Load("drone_bullets"), bull0.transform.position, bull0.transform.rotation);
            Instantiate(Resources.Load("drone_bullets"), bull1.transform.position, bull1.transform.rotation);
            bullet_time = 0;
            g_l.gameObject.SetActive(false);
            g_r.gameObject.SetActive(false);
        }
	}
}
