using UnityEngine;




/// <summary>
/// Holds a flag that is set to true when the object starts.
/// </summary>
public class Robo_blocked : MonoBehaviour
{

	public bool available;

    // Use this for initialization
    void Start()
    {
		available = true;
    }
    // Update is called once per frame
    void Update()
    {
    }
}
