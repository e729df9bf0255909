/*
 * Drives a rotary menu knob. Each frame a 200-unit ray along the knob's -right axis checks which
 * named collider it points at, and at most one of four static flags is set for other code to read.
 * With no touches, the knob eases toward a fixed angle for the selected option. While rot is on
 * and a finger is down, drag deltas spin it about world z. Rotate and unRotate switch dragging on
 * and off.
 */
using UnityEngine;

public class Knob_rot : MonoBehaviour {

	// Use this for initialization
	void Start () {
		BootCamp = false;
		Missions = false;
		Assault = false;
		Guarage = false;
	}
	public static bool Assault;
	public static bool Missions;
	public static bool Guarage;
	public static bool BootCamp;
	bool rot = false;
	Vector2 screen_val;
	Vector3 v1;
	Vector3 v2;
	public Camera c;
	RaycastHit checkforward;
	Vector3 angle;


	void Update()
	{
		// If the ray hits nothing, the flags keep last frame's values.
		if (Physics.Raycast (transform.position, -transform.right, out checkforward, 200)) 
				{
					// The collider name is matched as "Assualt", as spelled.
					if(checkforward.collider.name == "Assualt")
					{
						Assault = true;
					}
					else
					{
						Assault = false;
					}
					if(checkforward.collider.name == "Missions")
					{
						Missions = true;
					}
					else
					{
						Missions = false;
					}
					if(checkforward.collider.name == "BootCamp")
					{
						BootCamp = true;
					}
					else
					{
						BootCamp = false;
					}
					if(checkforward.collider.name == "Guarage")
					{
						Guarage = true;
					}
					else
					{
						Guarage = false;
					}
						
		}
		
		if (Input.touchCount == 0) 
		{
			if(Assault)
			{
				angle = new Vector3(0,0,-14);
			}
			else if(Missions)
			{
				angle = new Vector3(0,0,-164);
			}
			else if(Guarage)
			{
				angle = new Vector3(0,0,21);
			}
			else if(BootCamp)
			{
				angle = new Vector3(0,0,150);
			}
			else
			{
				angle = transform.eulerAngles;
			}
			// Each frame closes 5*deltaTime of the remaining angle, about 8% at 60 fps, so the
			// knob eases in. With no flag set, the target is the current angle and the knob stays
			// put.
			transform.rotation =  Quaternion.Slerp(transform.rotation,Quaternion.Euler(angle),5*Time.deltaTime);
		}
		if (Input.touchCount > 0 && rot) {
			screen_val = c.WorldToScreenPoint (transform.position);
			// The sign depends on which side of the knob's screen point the finger is, so the drag
			// feels like turning around the centre. Up to two of these checks apply at once, and
			// their horizontal and vertical parts add up.
			if (Input.GetTouch (0).position.y < screen_val.y) {
				transform.RotateAround (transform.position, Vector3.forward, Input.GetTouch (0).deltaPosition.x);
			}
			if (Input.GetTouch (0).position.y > screen_val.y) {
				transform.RotateAround (transform.position, Vector3.forward, -Input.GetTouch (0).deltaPosition.x);
			}
			if (Input.GetTouch (0).position.x < screen_val.x) {
				transform.RotateAround (transform.position, Vector3.forward, -Input.GetTouch (0).deltaPosition.y);
			}
			if (Input.GetTouch (0).position.x > screen_val.x) {
				transform.RotateAround (transform.position, Vector3.forward, Input.GetTouch (0).deltaPosition.y);
			}
		}
	}

	void OnGui()
	{
		GUI.Box(new Rect(0,0,100,100),checkforward.transform.name);
	}

	public void Rotate()
	{
		rot = true;
	}

	public void unRotate()
	{
		rot = false;
	}
}
