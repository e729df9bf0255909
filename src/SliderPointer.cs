using UnityEngine;

/// <summary>
/// Holds a Move method for a slider pointer; as shown it has no body.
/// </summary>
public class SliderPointer : MonoBehaviour {

    // Use this for initialization
    void Start () 
	{
	
	}

	public void Move()
	{
	}
}
