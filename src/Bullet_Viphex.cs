/*
 * Moves this projectile 0.5 local units forward every frame and schedules its removal after 1.5
 * seconds.
 */
using UnityEngine;

public class Bullet_Viphex : MonoBehaviour 
{

	void Start () 
	{
		
	}
	

	void Update () 
	{
		this.BulletTravel();
		Destroy(this.gameObject , 1.5f);
	}

void BulletTravel()
{
	transform.Translate(0,0,0.5f);
}

}
