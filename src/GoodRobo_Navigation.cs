/*
 * Steers a robot's NavMeshAgent toward targets that depend on the scene, and reacts when it enters
 * trigger zones. Start sets the health values and picks a first destination from the loaded scene
 * name. Update destroys the robot once DocX_Health is 0 or below. OnTriggerEnter does anything
 * only while this object is tagged "GoodRobo_Attack". A "Wall" hit records a save, adds score,
 * lowers a UI slider and destroys the robot. The wave tags set a fixed agent speed, and two other
 * tags redirect the robot.
 */
using UnityEngine;

public class GoodRobo_Navigation : MonoBehaviour {

    public float gravity = 5.0f;
    public int Speed = 9;
    public float Timers;
    public float Time1;
    public int Died;
    public int Tracespeed;
    public int robo_health;
    public GameObject Destro_Wall;
    
    public Transform Main_Player_ScndWorld;
    public Transform World3_Dest;
    public Transform[] World1Scnd = new Transform[2];
    public Transform[] World1 = new Transform[2];
    public Transform[] World2_Frst = new Transform[2];
    public Transform[] World4 = new Transform[2];
    Vector3 MovingDirection;
    
    Vector3 MoveDirection;
    public bool GoodRobo;
    public int FuppyHealth;
    public int MiniMopHealth;
    public int DocX_Health;
    public int DocX_Save;
     private int Score;
	// Use this for initialization
	void Start () {
        Timers=0f;
        DocX_Health = 120;
        FuppyHealth = 150;
        MiniMopHealth = 80;
        // Scenes other than these four leave the agent's destination as it was.
        if (Application.loadedLevelName == "2nd_World")
        {
            // Integer Random.Range(0, 2) returns 0 or 1, so this picks one of the two entries.
            // Both entries must be assigned.
            GetComponent<NavMeshAgent>().destination = World2_Frst[Random.Range(0, 2)].position;
        }
        if (Application.loadedLevelName == "3rd_World")
        {
            GetComponent<NavMeshAgent>().destination = World3_Dest.position;
        }
        if (Application.loadedLevelName == "4th_World")
        {
            GetComponent<NavMeshAgent>().destination = World4[Random.Range(0, 2)].position;
        }
        if (Application.loadedLevelName == "5th_World")
        {
            GetComponent<NavMeshAgent>().destination = World4[Random.Range(0, 2)].position;
        }
	}
	
	// Update is called once per frame
	void Update () {
        Robomovement();
	}
    void Robomovement()
    {
        // DocX_Health is public, so outside code can lower it. Once it is 0 or below, the robot is
        // destroyed on the next Update.
        if(DocX_Health <= 0)
        {
           Destroy(gameObject);
        }
    }
    void OnTriggerEnter(Collider hit)
    {
        if(gameObject.tag == "GoodRobo_Attack")
        {
        if(hit.gameObject.tag == "Wall")
        {
            // Adds one to the persistent "DocX_Saved" tally. For example, a stored 3 becomes 4. On
            // level 10 the same value is also written to "DocXSaved10".
            DocX_Save = PlayerPrefs.GetInt("DocX_Saved") + 1;
                //For Level10 with Single docx Save
                if(PlayerPrefs.GetInt("LevelNum") == 10)
                {
                    PlayerPrefs.SetInt("DocXSaved10", DocX_Save);
                }
                //Generic Of Game
            PlayerPrefs.SetInt("DocX_Saved",DocX_Save);
            // Each robot that reaches a wall adds 200 to "FinalScore", so 1000 becomes 1200.
            Score = PlayerPrefs.GetInt("FinalScore") + 200;
            PlayerPrefs.SetInt("FinalScore", Score);
            Handheld.Vibrate();
            // Needs a scene object named "Slider" with a UISlider. Each arrival lowers its value
            // by 0.144.
            GameObject.Find("Slider").GetComponent<UISlider>().value -= 0.144f;
            Destroy(gameObject);
              
        }
        // Both speeds are absolute, so a robot entering "ThirdWave" goes to 13 whatever its
        // earlier speed was.
        if(hit.gameObject.tag == "SecondWave")
            {
                GetComponent<NavMeshAgent>().speed = 10;
            }

        if (hit.gameObject.tag == "ThirdWave")
        {
            GetComponent<NavMeshAgent>().speed = 13;
        }
        if (hit.gameObject.tag == "1st_World")
        {
            GetComponent<NavMeshAgent>().destination = World1Scnd[Random.Range(0, 2)].position;
        }
        if (hit.gameObject.tag == "LeftSide")
        {
            GetComponent<NavMeshAgent>().destination = Main_Player_ScndWorld.position;
        }
	}
}
}
