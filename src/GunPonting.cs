using UnityEngine;

public class GunPonting : MonoBehaviour {
    /// <summary>
    /// Static, so one flag is shared by every instance. Shoot sets it and nothing in this class
    /// clears it.
    /// </summary>
    public static bool Shooted;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
    public static void Shoot()
    {
        Shooted = true;
    }
}
