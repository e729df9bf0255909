/*
 * Every half second, starting 0.5 s after Awake, stores the object tagged "Robo" nearest to this
 * one in static closestPlayer.
 */
using UnityEngine;

public class Targetting : MonoBehaviour {
	public GameObject[] gos;
	public static GameObject closestPlayer;
	float distance = 0;

	void Awake ()
	{
		InvokeRepeating("FindClosestPlayer", 0.5f, 0.5f);
	} 
		

	// Update is called once per frame
	void Update () 
	{

	
	}


	GameObject FindClosestPlayer ()

	{

		gos = GameObject.FindGameObjectsWithTag("Robo");
		distance = Mathf.Infinity;
		
		foreach (GameObject go in gos) 
		{
			
			Vector3 diff = go.transform.position - transform.position; 
			float curDistance = diff.sqrMagnitude;
			
			// Squared distances keep the same order. With no tagged objects, closestPlayer keeps
			// its previous value.
			if (curDistance < distance)
			{
				closestPlayer = go;
				distance = curDistance;
			}
		}
		
		return closestPlayer;
	}
}
