using UnityEngine;

/// <summary>
/// Start reads E[0] and E[points-1], so E must not be empty. The line is attached to the first
/// object and runs through every entry in array order.
/// </summary>
public class sin_electric : MonoBehaviour {
	
	
	/*
	 * This script is used to take array of gameObjects and use line renderer
	 * to draw lines in sequence and fill it with random positional variations
	 * to simulate electricity effect.
	 * Vector3.Lerp and Random.Range are used to produce effect.
	 * A line is drawn between the points with some random offset between the values
	 * provided with random range.
	 * Make sure first and last values in the array are at the start and end of all points
	 * to simulate proper effect.
	 * Can be used in all areas of the game with minor container changes.
	 */
	
	
	//globals
	public GameObject[] E;	//stores input gameObject array with positioned points
	public Material mat;	//stores the material of line emitting gameObjects
	LineRenderer lr;		//LineRenderer type container
	int points;				//indicates the number of points of the input array
	float dist;				//measures the distance between the initial and final points of the input array
	public float randx_limit;	//x axis limit of Vector3 offset to be added to points
	public float randy_limit;	//y axis limit of Vector3 offset to be added to points
	public float randz_limit;	//z axis limit of Vector3 offset to be added to points
	float randx, randy, randz;	//container to store x,y,z values of offset Vector3
	Vector3 forward_pos;	//Position container for drawing effects to simulate electricity
	float time_count;		//To track time to call the drawing function
	
	// Use this for initialization
	void Start () 
	{
		time_count = 0;
		
		//will be used to draw lines
		points = E.Length;

		//to find distance between start and end
		dist = Vector3.Distance(E[0].transform.position, E[points-1].transform.position);

		//Add the line GameObject the line will be drawn with
		lr = E[0].AddComponent<LineRenderer>();
		//line renderer component material
		lr.material = mat;
		//set start and end line widths
		lr.SetWidth(0.4f, 0.4f);
		//set number of vertex to be drawn
		lr.SetVertexCount(points);

		//first and last points of line drawing
		lr.SetPosition(0, E[0].transform.position);
		// The end vertices are never offset, so the arc stays pinned to the first and last
		// objects. Only the interior vertices jitter.
		lr.SetPosition(points-1, E[points-1].transform.position);
		//pass points in given order 
		for(int a = 1; a < points-1; a++)
		{
			//randomise given limit values
			randx = Random.Range(-randx_limit, randx_limit+0.01f);
			// The float overload gives offsets from -limit to limit + 0.01. For a limit of 0.5
			// that is -0.5 to 0.51.
			randy = Random.Range(-randy_limit, randy_limit+0.01f);
			randz = Random.Range(-randz_limit, randz_limit+0.01f);
			
			//take values in random ranged vector and add to passed points
			lr.SetPosition(a, E[a].transform.position+new Vector3(randx,randy,randz));
			
		}
	}
	
	
	// Update is called once per frame
	void Update () 
	{
		//time based on which the positions and drawing are refreshed
		time_count += Time.deltaTime;
		// Redraws at most about 20 times a second. When frames take longer than 0.05 s, it redraws
		// every frame.
		if(time_count > 0.05f)
			draw();
	}
	
	//drawing function
	void draw()
	{
		//same as start function with different variable passing to rearrange the drawing vertexes
		lr.SetPosition(0, E[0].transform.position);
		// Re-reading the endpoints each redraw keeps the arc attached if those objects move.
		lr.SetPosition(points-1, E[points-1].transform.position);
		
		//same as start
		for(int a = 1; a < points-1; a++)
		{
			//same as start
			randx = Random.Range(-randx_limit, randx_limit+0.01f);
			randy = Random.Range(-randy_limit, randy_limit+0.01f);
			randz = Random.Range(-randz_limit, randz_limit+0.01f);
			
			lr.SetPosition(a, E[a].transform.position+new Vector3(randx,randy,randz));
			
		}
		//reset time count
		time_count = 0;
	}
	
	
}
