/*
 * Runs a flying robot that heads to a start point, speeds up at wave triggers, and dies either
 * from bullets or by crashing into the wall. Start picks the first destination by scene name.
 * Update keeps the health bar and the slow timer and records the kill once. OnTriggerEnter handles
 * side, wall, wave and electric triggers. Bullets elsewhere lower DrowinHealth and Heath, and the
 * Destroy component does the breakup.
 */
using UnityEngine;

public class Dro_NavMesh : MonoBehaviour
{
	public int Left;
	public int Right;
	public int FrstPosition;
	public int DrowinHealth;
	public int Speed;
	public int Dro_Died;
    public Transform []World2_Frst = new Transform[6];
    public Transform[] World3_FrstPos = new Transform[4];
    public Transform[] World4_FrstPos = new Transform[4];
    public Transform Main_Player_ScndWorld;
    public float ShootingDist;
    int Score;
    int distanceShot;
    float Timers;
    public GameObject guns;
    public GameObject RObo_Health_Bar;
    public float Heath;
    public GameObject Drown_particle;
	bool Once;
    void Start()
    {
       
            guns = GameObject.Find("Main_gun_holder");
            // Speed holds this drone's speed to return to after an electric slow, 9 until a wave
            // trigger; SpeedChange2 stores it too.
            PlayerPrefs.SetInt("SpeedChange2", 9);
            Speed = 9;
            DrowinHealth = 120;
            Once = false;

            if (Application.loadedLevelName == "2nd_World")
            {

                // Left is 0 to 2 and Right is 3 to 5, so robots starting at x at or below 0 take
                // one of the first three points and the rest take one of the last three.
                Left = Random.Range(0, 3);
                Right = Random.Range(3, 6);
                if (transform.position.x <= 0.0f)
                {
                    GetComponent<NavMeshAgent>().destination = World2_Frst[Left].position;
                    GetComponent<NavMeshAgent>().speed = 12;
                }
                if (transform.position.x > 0)
                {
                    GetComponent<NavMeshAgent>().destination = World2_Frst[Right].position;
                    GetComponent<NavMeshAgent>().speed = 12;
                }
            }
            if (Application.loadedLevelName == "3rd_World")
            {

                GetComponent<NavMeshAgent>().destination = World3_FrstPos[Random.Range(0, 4)].position;

            }
            if (Application.loadedLevelName == "4th_World" || Application.loadedLevelName == "5th_World")
            {
                FrstPosition = Random.Range(0, 4);
                // When the roll repeats the point stored by the previous robot, it moves to a
                // neighbour: 0, 1 and 2 move up one and 3 moves down to 2, so two robots in a row
                // never share a first point. For example, stored 2 and rolled 2 gives 3.
                if (PlayerPrefs.GetInt("FrstPos") == FrstPosition)
                {
                    if (FrstPosition == 0 || FrstPosition == 1 || FrstPosition == 2)
                    {
                        FrstPosition = FrstPosition + 1;
                    }
                    else
                    {
                        FrstPosition = FrstPosition - 1;
                    }
                }
                GetComponent<NavMeshAgent>().destination = World4_FrstPos[FrstPosition].position;
                PlayerPrefs.SetInt("FrstPos", FrstPosition);
            }
        }
	void Update()
	{
        RObo_Health_Bar.transform.localScale = new Vector3(Heath, 1, 1);
        if (Heath <= 0.35f)
        {
            RObo_Health_Bar.transform.GetChild(0).gameObject.renderer.material.color = Color.red;
        }
		// At 120 health and 50 per bullet hit, three hits kill (120, 70, 20, -30). Once limits the
		// kill record and score to a single frame.
		if (DrowinHealth<=0&&!Once)
		{
            Drown_particle.SetActive(true);
			gameObject.GetComponent<BoxCollider>().enabled = false;
			gameObject.GetComponent<Destroy>().enabled = true;
            RObo_Health_Bar.gameObject.SetActive(false);
            ShootingDist = Vector3.Distance(gameObject.transform.position, guns.transform.position);
			Dro_Died = PlayerPrefs.GetInt("Died") + 1;
			PlayerPrefs.SetInt("Died", Dro_Died);
            // Distance is measured from Main_gun_holder: kills closer than 50 units score 200, and
            // farther kills score 300 and also count as a distance shot.
            if (ShootingDist < 50)
            {
                Score = PlayerPrefs.GetInt("FinalScore") + 200;
                PlayerPrefs.SetInt("FinalScore", Score);
            }
            if (ShootingDist > 50)
            {
                Score = PlayerPrefs.GetInt("FinalScore") + 300;
                PlayerPrefs.SetInt("FinalScore", Score);
                distanceShot = PlayerPrefs.GetInt("distanceShot") + 1;
                PlayerPrefs.SetInt("distanceShot", distanceShot);
            }
            Once = true;
		}
        // A speed of exactly 2 marks the electric-hit slow; after 3 seconds this drone's wave speed
        // is restored.
        if (GetComponent<NavMeshAgent>().speed == 2)
        {
            // Timers grows only while the robot is slowed and resets once it passes 3, so a second
            // ElectricHit during the slow does not restart the count.
            Timers += Time.deltaTime;
            if (Timers > 3)
            {
                Timers = 0.0f;
                GetComponent<NavMeshAgent>().speed = Speed;
            }
        }
        
	}
	void OnTriggerEnter(Collider Other)
	{
	   // LeftSide sends the robot toward the player point.
	   if (Other.gameObject.tag == "LeftSide")
	   {
           GetComponent<NavMeshAgent>().destination = Main_Player_ScndWorld.position;
	    }
	   // Reaching the wall breaks the robot up with no kill count or score, but it vibrates the
	   // device and adds 0.216 to the Slider.
	   if (Other.gameObject.tag == "Wall")
	   {
		   gameObject.GetComponent<Destroy>().enabled = true;
		   gameObject.GetComponent<BoxCollider>().enabled = false;
           Handheld.Vibrate();
           GameObject.Find("Slider").GetComponent<UISlider>().value += 0.216f;
           RObo_Health_Bar.gameObject.SetActive(false);
	   }
	   if (Other.gameObject.tag == "SecondWave")
	   {
		   Speed = 15;
		   GetComponent<NavMeshAgent>().speed = Speed;
            // Keeps the wave speed so an electric slow returns to it instead of to the starting 9.
            PlayerPrefs.SetInt("SpeedChange2", Speed);
	   }
	   if (Other.gameObject.tag == "ThirdWave")
	   {
           // The third wave speed is 18 before LevelNum 6 and 16 from then on.
           if (PlayerPrefs.GetInt("LevelNum") < 6)
           {
               Speed = 18;
           }
           if (PlayerPrefs.GetInt("LevelNum") >= 6)
           {
               Speed = 16;
           }
		   GetComponent<NavMeshAgent>().speed = Speed;
           PlayerPrefs.SetInt("SpeedChange2", Speed);
	   }
        if (Other.gameObject.tag == "ElectricHit")
        {
            GetComponent<NavMeshAgent>().speed = 2;
        }
	}

}
