/*
 * Drives a large robot that walks to a wall or to a player point, loops a two-strike attack there,
 * and handles its own death. Start sets the NavMeshAgent speed from the stored LevelNum and picks
 * a first destination by scene name. OnTriggerEnter reroutes the robot to Destro_Wall, and on
 * reaching that wall it halts the robot and turns on Start_attack_anim. Update then replays the
 * Destro_Attack clip and fires each strike once per play by clip time, raising the Slider value
 * and shaking the camera. Bullets elsewhere lower Destro_Health and Heath; when health reaches
 * zero, Update hands the body to the Destroy component and records the kill in PlayerPrefs.
 */
using UnityEngine;

public class DestroNav : MonoBehaviour
{
	private Vector3 MoveDirection;
    public float gravity=5.0F;
    public float Timers;
    public float Time1;
    public int Des_Died; 
    public int Tracespeed;
	public int Speed = 9;
    public Transform[] World1Scnd=new Transform[2];
    public Transform[] World1 = new Transform[2];
    public int robo_health;
    public GameObject Destro_Wall;
    public bool GoodRobo;
    public int Destro_Health;
    public Transform Main_Player_ScndWorld;
    public Transform Main_Player_ThrdWorld;
    Vector3 MovingDirection;
    int Score;
    bool fire_left;
    bool fire_right;
    bool Start_attack_anim;
    bool Once;
    public GameObject ele_eff_left;
    public GameObject ele_eff_right;
    public GameObject RObo_Health_Bar;
    public GameObject Destro_particle;
    /// <summary>
    /// Length of the health bar along x, reset to 2.0 in Start. Each bullet hit takes 0.080 off it
    /// and 20 off Destro_Health, so 25 hits empty both together (500/20 and 2.0/0.080).
    /// </summary>
    public float Heath ;
    void Start()
    {
        Start_attack_anim = false;
        Timers = 0.0f;
        Destro_Health = 500;
        Heath = 2.0f;
        Once = false;
        // Levels 13 and 15 get speed 6, and levels 18 and 20 get speed 8; any other level keeps
        // the agent's own speed.
        if(PlayerPrefs.GetInt("LevelNum")==13 || PlayerPrefs.GetInt("LevelNum") == 15)
        {
            GetComponent<NavMeshAgent>().speed = 6.0f;
        }
        if (PlayerPrefs.GetInt("LevelNum") == 18 || PlayerPrefs.GetInt("LevelNum") == 20)
        {
            GetComponent<NavMeshAgent>().speed = 8.0f;
        }
        if (Application.loadedLevelName == "Level_3")
        {
            GameObject.FindWithTag("MainCamera").gameObject.GetComponent<camera_shake>().loop_mode = true;
            // Random.Range with ints excludes the upper bound, so this picks World1[0] or
            // World1[1].
            GetComponent<NavMeshAgent>().destination = World1[Random.Range(0, 2)].position;
        }

        if (Application.loadedLevelName == "2nd_World" || Application.loadedLevelName == "4th_World")
        {
            GameObject.FindWithTag("MainCamera").gameObject.GetComponent<camera_shake>().loop_mode = true;
            GetComponent<NavMeshAgent>().destination = Main_Player_ScndWorld.position;
        }
        if (Application.loadedLevelName == "3rd_World" || Application.loadedLevelName == "5th_World")
        {
            GameObject.FindWithTag("MainCamera").gameObject.GetComponent<camera_shake>().loop_mode = true;
            GetComponent<NavMeshAgent>().destination = Main_Player_ThrdWorld.position;
            

        }
    }
    void Update()
    {
        RObo_Health_Bar.transform.localScale = new Vector3(Heath, 1, 1);
        // The bar turns red from about 15 hits onward, when 2.0 minus 15 times 0.080 comes down to
        // 0.8.
        if (Heath <= 0.8f)
        {
            RObo_Health_Bar.transform.GetChild(0).gameObject.renderer.material.color = Color.red;
        }
        // Once limits the death bookkeeping to a single frame; without it the kill counts and the
        // 500 score would be added every frame while health stays at or below zero.
        if (Destro_Health <= 0&&!Once)
        {
             gameObject.GetComponent<Destroy>().enabled=true;
             Des_Died = PlayerPrefs.GetInt("Died") + 1;
             PlayerPrefs.SetInt("Died", Des_Died);
             PlayerPrefs.SetInt("Destro_Died",PlayerPrefs.GetInt("Destro_Died")+1);
             Score = PlayerPrefs.GetInt("FinalScore") + 500;
             PlayerPrefs.SetInt("FinalScore", Score);
             RObo_Health_Bar.gameObject.SetActive(false);
             Destro_particle.gameObject.SetActive(true);
             NewRoboInstantiation.Destro_Died = true;
             Once = true;
        }
        // While attacking, a finished clip is restarted and both strike flags are cleared, so the
        // two strikes repeat once per loop.
        if (Start_attack_anim)
        {
            if (!gameObject.animation.IsPlaying("Destro_Attack"))
            {
                fire_left = false;
                fire_right = false;
                gameObject.animation.Play("Destro_Attack");
            }
        }
        // These thresholds are clip time; at the speed of 0.4 set in OnTriggerEnter, 0.14 falls
        // 0.35 real seconds after the clip starts. fire_right makes this strike count once per
        // play.
        if (gameObject.animation["Destro_Attack"].time >0.14f)
        {
            if (!fire_right)
            {
                // From LevelNum 21 each strike adds 0.108 instead of 0.144, so a full loop adds
                // 0.216 rather than 0.288.
                if(PlayerPrefs.GetInt("LevelNum")<21)
                {
                    GameObject.Find("Slider").GetComponent<UISlider>().value += 0.1440f;
                }
                if (PlayerPrefs.GetInt("LevelNum") >= 21)
                {
                    GameObject.Find("Slider").GetComponent<UISlider>().value += 0.108f;
                }
                fire_right = true;
                GameObject.FindWithTag("MainCamera").gameObject.GetComponent<camera_shake>().shake_cam = true;
                ele_eff_right.gameObject.SetActive(true);
            }
        }
        // The right effect stays visible from clip time 0.14 to 0.34.
        if (gameObject.animation["Destro_Attack"].time > 0.34f)
        {
            ele_eff_right.gameObject.SetActive(false);

        }
        // The second strike works like the first but on the left side, and its effect shows until
        // clip time 0.75.
        if (gameObject.animation["Destro_Attack"].time > 0.55f)
        {
            if (!fire_left)
            {
                if (PlayerPrefs.GetInt("LevelNum") < 21)
                {
                    GameObject.Find("Slider").GetComponent<UISlider>().value += 0.1440f;
                }
                if (PlayerPrefs.GetInt("LevelNum") >= 21)
                {
                    GameObject.Find("Slider").GetComponent<UISlider>().value += 0.108f;
                }
                fire_left = true;
                GameObject.FindWithTag("MainCamera").gameObject.GetComponent<camera_shake>().shake_cam = true;
                ele_eff_left.gameObject.SetActive(true);

            }
        }
        if (gameObject.animation["Destro_Attack"].time > 0.75f)
        {
            ele_eff_left.gameObject.SetActive(false);
           
        }

    }
    void Robomovement()
    {
    }
    void OnTriggerEnter(Collider hit) 
    {
        if (hit.gameObject.tag == "1st_World")
        {
            GetComponent<NavMeshAgent>().destination = Destro_Wall.transform.position;
        }
        // The camera loop turned on in Start is switched off here and the attack clip is slowed to
        // 0.4, which stretches the strike timings in Update.
        if (hit.gameObject.tag == "Destro_Wall")
        {
                GameObject.FindWithTag("MainCamera").gameObject.GetComponent<camera_shake>().loop_mode = false;
                GameObject.FindWithTag("MainCamera").gameObject.GetComponent<camera_shake>().v_amplitude = 0.2f;
                gameObject.animation["Destro_Attack"].speed = 0.4f;
                Start_attack_anim = true;
                // Setting the destination to the robot's own position stops the agent where it
                // reached the wall, so it attacks in place.
                GetComponent<NavMeshAgent>().destination = gameObject.transform.position;
            
        }
    }
}
