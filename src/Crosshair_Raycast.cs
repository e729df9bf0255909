using UnityEngine;

public class Crosshair_Raycast : MonoBehaviour 
{
	private RaycastHit checkforward;
	
	// Use this for initialization
	void Start () 
	{
	}
	
	// Update is called once per frame
	void Update () 
	{
		// Direction comes from the parent's forward, so this object must have a parent.
		if (Physics.Raycast(transform.position, transform.parent.forward, out checkforward, 50))
		{
			Debug.DrawRay(transform.position, checkforward.point - transform.position, Color.red);
			if(checkforward.collider.gameObject.name=="Minimop")
			{
				print("0");
			}
		}
	}
}
