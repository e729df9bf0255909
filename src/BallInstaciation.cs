/*
 * While the up arrow is held, every frame spawns a sphere prefab from Resources at the object
 * named "InstanciationCube". It gives the sphere's rigidbody the velocity from BallisticVel, aimed
 * at the object named "Target" at 45 degrees.
 */
using UnityEngine;

public class BallInstaciation : MonoBehaviour {
	public Vector3[] Target;
	public static int TargetIndex;
	public static int TargetIndex1;
	 public Transform myTarget;
	 public GameObject cannonball ;
	 public static bool ReturnMov;
	 public bool AfterBall =true;
	 public bool Branze =true;
	 public bool check = true;
	 public static bool checking;
	 public static bool Transparency;
	 public bool ball = true;
	 public bool OtherBall =true;
	 public static bool other=true;
	 public static int i;
	 public bool Silver;
	 public bool Golgen;
	 public int BallCount;
	 public int Ball;
	public int InstaCount;
	public static int TotalBalls;
	public float timer;
	public float colr;
	// Use this for initialization
	void Start () {
	
		}

	
	// Update is called once per frame
	void Update () {

		    if ( Input.GetKey( KeyCode.UpArrow) )
		 {
		  
		 
		     GameObject instance=Instantiate(Resources.Load("projectile ball/Sphere"), GameObject.Find("InstanciationCube").transform.position, transform.rotation) as GameObject;
		           
		      
		       instance.rigidbody.velocity = BallisticVel(GameObject.Find("Target").transform , 45);
		   
		   }

	}

	/// <summary>
	/// Splits the offset into height h and flat distance and raises the direction to the launch
	/// angle. It then solves the range formula v = sqrt(d·g / sin 2a). Example: flat distance 10, h
	/// 0, 45°, g 9.81 gives v ≈ 9.9. The angle must lie strictly between 0 and 90 degrees. The
	/// offset is measured from this object, not from the spawn cube.
	/// </summary>
	Vector3 BallisticVel(Transform target , float angle)
	{
		Vector3 dir = target.position - transform.position;
		float h = dir.y;
		dir.y = 0;
		float dist = dir.magnitude;
		float a = angle*Mathf.Deg2Rad;
		dir.y = dist * Mathf.Tan(a);
		dist +=h/Mathf.Tan(a);
		float vel = Mathf.Sqrt(dist*Physics.gravity.magnitude/Mathf.Sin(2*a));
		print (vel);
		return vel * dir.normalized;
	
	}
	
}
