/*
 * Moves a drone bullet forward and, on its first ray hit, damages every nearby robot and removes
 * itself. Each frame the bullet steps one unit along its own forward axis and casts a ray five
 * units ahead on the layers in l. On a hit it spawns road sparks for road_collider, then checks
 * four robot tags against destroy_radius, measured from the bullet. A bullet that drops below
 * height 2 is also removed.
 */
using UnityEngine;

public class Drone_bullet_move : MonoBehaviour 
{
	float dist;
	GameObject []robots;
	public float destroy_radius;
	RaycastHit hit;
	public LayerMask l;
	// Use this for initialization
	void Start () 
	{
	}
	
	// Update is called once per frame
	void Update () 
	{	
		// The step is per frame, not per second, so bullet speed follows the frame rate; the
		// five-unit ray reaches past each one-unit step, so a hit is found before the bullet
		// passes through.
		transform.Translate(0,0,1);
		if(Physics.Raycast(transform.position, transform.forward, out hit, 5.0f,l))
		{
            
			if(hit.collider.name=="road_collider")
			{
                Instantiate(Resources.Load("drone_road_sparks"), hit.point, Quaternion.identity);
			}
            		// The damage is splash: every tagged robot within the radius takes it,
            		// whatever the ray struck. Minimop and Fuppy lose 10, Drowin loses 50 and
            		// Destro loses 20 per hit.
            		robots = GameObject.FindGameObjectsWithTag("Minimop");
			foreach(GameObject robot in robots)
			{
				// Only robots within destroy_radius lose health and bar length.
				if(Vector3.Distance(robot.transform.position, transform.position)<destroy_radius)
				{
                    robot.gameObject.GetComponent<NavMesh>().MiniMopHealth -=10;
                    robot.gameObject.GetComponent<NavMesh>().Heath -= 0.012f;
				}
			}
            
            robots = GameObject.FindGameObjectsWithTag("Fuppy");
			foreach(GameObject robot in robots)
			{
				if(Vector3.Distance(robot.transform.position, transform.position)<destroy_radius)
				{
                    robot.gameObject.GetComponent<NavMesh>().FuppyHealth -= 10;
                    robot.gameObject.GetComponent<NavMesh>().Heath -= 0.012f;
				}
			}
            robots = GameObject.FindGameObjectsWithTag("Drowin");
            foreach (GameObject robot in robots)
            {
                if (Vector3.Distance(robot.transform.position, transform.position) < destroy_radius)
                {
                    robot.gameObject.GetComponent<Dro_NavMesh>().DrowinHealth -= 50;
                    robot.gameObject.GetComponent<Dro_NavMesh>().Heath -= 0.040f;
                }
            }

            robots = GameObject.FindGameObjectsWithTag("Destro");
            foreach (GameObject robot in robots)
            {
                if (Vector3.Distance(robot.transform.position, transform.position) < destroy_radius)
                {
                    robot.gameObject.GetComponent<DestroNav>().Destro_Health -= 20;
                    robot.gameObject.GetComponent<DestroNav>().Heath -= 0.080f;
                }
            }


			// The bullet is removed after any ray hit, whether or not a robot was in range.
			Destroy(gameObject);
		}
        if (transform.position.y < 2)
        {
            Destroy(gameObject);
        }
    }
}
