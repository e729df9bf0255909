/*
 * Moves a projectile 1 unit forward per frame and removes it once it passes the crosshair's z.
 * When it touches the road or an enemy tag, every enemy within destroy_radius is hit before the
 * projectile is destroyed. Minimop, Fuppy, Viphex and Drowin health drop straight to zero, while
 * Destro only loses 20 health and 0.08 of its bar.
 */
using UnityEngine;

public class Contact_destroyer : MonoBehaviour 
{
    GameObject[] robots;
	GameObject crosshair;

	public float destroy_radius;

	void Start () 
	{
	crosshair = GameObject.Find("crosshair");
	}
	
	void Update () 
	{
	transform.Translate(0,0,1);
	// Only world z is compared, so the limit is the crosshair's depth regardless of sideways
	// offset.
	if(transform.position.z > crosshair.transform.position.z)
	{
	Destroy(this.gameObject);
	}
	}
	
void OnTriggerEnter(Collider other)
	{
	 	if(other.gameObject.tag == "Road" ||  other.gameObject.tag == "Minimop" ||  other.gameObject.tag == "Fuppy"  || other.gameObject.tag == "Destro" || other.gameObject.tag == "Drowin" || other.gameObject.tag == "Viphex")
       {
			// Each tag is searched across the whole scene on contact, and an enemy is hit only
			// when its distance is strictly below the radius.
			robots = GameObject.FindGameObjectsWithTag("Minimop");
			foreach(GameObject Mini in robots)
			{
				if(Vector3.Distance(Mini.transform.position , transform.position) < destroy_radius)
				{
				Mini.gameObject.GetComponent<NavMesh>().MiniMopHealth = 0;
				}
			}

			robots = GameObject.FindGameObjectsWithTag("Fuppy");
			foreach(GameObject Fuppy in robots)
			{
				if(Vector3.Distance(Fuppy.transform.position , transform.position) < destroy_radius)
				{
				Fuppy.gameObject.GetComponent<NavMesh>().FuppyHealth = 0;
				}
			}

			robots = GameObject.FindGameObjectsWithTag("Viphex");
			foreach(GameObject Viphex in robots)
			{
				if(Vector3.Distance(Viphex.transform.position , transform.position) < destroy_radius)
				{
				Viphex.gameObject.GetComponent<Viphex_Nav>().ViphexHealth = 0;
				}
			}

			robots = GameObject.FindGameObjectsWithTag("Destro");
			foreach(GameObject Destro in robots)
			{
				if(Vector3.Distance(Destro.transform.position , transform.position) < destroy_radius)
				{
				// For Destro this blast equals 2.5 laser hits (20 versus 8 points).
				Destro.gameObject.GetComponent<DestroNav>().Destro_Health -= 20;
				Destro.gameObject.GetComponent<DestroNav>().Heath -= 0.08f;
				}
			}

			robots = GameObject.FindGameObjectsWithTag("Drowin");
			foreach(GameObject Drowin in robots)
			{
				if(Vector3.Distance(Drowin.transform.position , transform.position) < destroy_radius)
				{
				Drowin.gameObject.GetComponent<Dro_NavMesh>().DrowinHealth = 0;
				}
			}
			Destroy(this.gameObject);
	   }

	}
}
