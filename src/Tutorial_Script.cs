using UnityEngine;

/// <summary>
/// Tutorial buttons: Go starts play, Abort returns to the menu.
/// </summary>
public class Tutorial_Script : MonoBehaviour {

    // Use this for initialization
    void Start () 
    {

	}
	
	// Update is called once per frame
	void Update () 
    {
	
	}

    public void Go()
    {
        Application.LoadLevel("PlayArea_Scene");
    }

    public void Abort()
    {
        Application.LoadLevel("Menu_AfterRotating");
    }
}
