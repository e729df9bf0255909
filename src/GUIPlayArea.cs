/*
 * Runs the HUD of a level scene. Each Update frame it reads level progress and counters from
 * PlayerPrefs, freezes or restarts play through Time.timeScale, and slides NGUI panels in or out
 * with SpringPanel. One-time tutorial and power-up popups are shown per level and recorded as seen
 * with flags such as L1_Popup or L6_Popup, and WaveAppear is set to 1 once a level's popup is done
 * or not needed. When NewRoboInstantiation.Levelcompleted is set, it lights one to three stars on
 * frame counters. The public handlers pause, resume through a 3-2-1 countdown, or load the scene
 * for a level number. Timers count Update frames, which keep running while timeScale is 0, so
 * every delay depends on frame rate.
 */
using UnityEngine;

public class GUIPlayArea : MonoBehaviour
{
    public GameObject Tut6_1;
    public GameObject Tut6_2;
    public GameObject Tut6_3;
    public GameObject Tut6_4;
    ////extra add
    public GameObject Granade;
    public GameObject EmpBlast;
    public GameObject Airstrik;
    public GameObject Drone;
    /// <summary>
    /// Its UISlider value is compared in Update against a separate threshold for each power-up; a
    /// power-up lights only when the value is at or below its threshold.
    /// </summary>
    public GameObject powerSlider;
    public GameObject vis_target;
    bool AirstrikeAttack;
    bool Powerup_Active;
    bool GrenadeAttack;
    bool grenade_launch_active;
    bool grenade_tar_repos;
    bool EmpBlastAttack;
    RaycastHit hit;
    public LayerMask layers;
    // Variables For Kill and score Count-- >Win Lose Screens
    public GameObject distShotAtFail;
    public GameObject distShotAtAccomplish;
    public GameObject docxSavedAtFail;
    public GameObject docxsSavedAtAccomplish;
    public GameObject Destro_Fail;
    public GameObject Noof_Kills_Fail;
    public GameObject Noof_Kills_Accomplish;
    public GameObject ScoreAtFail;
    public GameObject Destro_Accomplish;

    public GameObject pause_Panel;
    // --------  pause panel buttons
    public GameObject PauseButt;
    public GameObject Exit_panel;
    public GameObject Exit_butt;
    public GameObject Cancel_Butt;
    public GameObject BaseButt;
    public GameObject RestartButt;
    public GameObject ResumeButt;
    bool check1;
    int power;
    /// <summary>
    /// Frames counted since the second level-1 panel opened; a click is accepted once this passes
    /// 200.
    /// </summary>
    int tutor2;
    /// <summary>
    /// Frames counted since the danger panel opened; a click after 150 closes the level-1 tutorial.
    /// </summary>
    int Checktutor;
    int tutor3, tutor4;
    /// <summary>
    /// Index of the next level-6 panel in Tut6. TutorialToCenter shows Tut6[TutIncre] and then
    /// increments it, TutHide hides Tut6[TutIncre - 1], and 5 marks the sequence finished.
    /// </summary>
    int TutIncre = 0;
    int TutoIncre = 0;
    // ---- tutorial text
    public GameObject tutorial1;
    public GameObject tutorial2;
    public GameObject tutorial3;
    public GameObject dangertutorial;
    public GameObject TiltTutorial;
    public GameObject DocxTutorial;
    public GameObject powermeter;
    public GameObject powerCooldwn;
    public GameObject powerUp1;
    /// <summary>
    /// Lets the first level-1 tutorial click act only once; it is cleared when the second panel
    /// opens.
    /// </summary>
    bool onetime;
    bool take1, take2, take3, take4, take5, take6, take7;
    /// <summary>
    /// Frame counter for the power-up popup on levels 11, 16 and 21: child 0 appears after 50
    /// frames, and a dismissing click is accepted after 150.
    /// </summary>
    int powerUp11;
    int power2, power3;
    /// <summary>
    /// While true, Update keeps the Base, Restart and Resume buttons sprung to their on-screen
    /// spots; while false, it keeps them off screen.
    /// </summary>
    bool pause;
    /// <summary>
    /// Starts the 3-2-1-Go countdown in Update; the countdown's last stage clears it.
    /// </summary>
    bool Resume;
    /// <summary>
    /// Stage flags of the resume countdown; whichever one is set decides which label is shown next.
    /// </summary>
    bool text1, text2, text3, text4;
    bool complete_321 = false;
    float P_color1, P_color2, P_color3, P_Color4;

    public GameObject Text321go;
    public GameObject textGo;
    public GameObject text_1;
    public GameObject text_2;
    public GameObject text_3;
    public GameObject Level5_pop;

    /// <summary>
    /// Replaced in Start by a four-slot array. On level 6 with L6_Popup at 0, it is filled with the
    /// scene objects named "0" to "3", in display order.
    /// </summary>
    public GameObject[] Tut6;
    public float timer = 0f;
    public float tutoTimer = 0f;
    public float tutotimer1 = 0f;
    /// <summary>
    /// Frames spent in the current countdown stage; a stage ends when this passes 50, and it is
    /// then reset to 0.
    /// </summary>
    int test;
    /// <summary>
    /// The pause button is shown while this is true. Pause_Butt clears it, and the countdown's last
    /// stage sets it again.
    /// </summary>
    bool Go;
    bool enable;
    Color Colorr;


    /// <summary>
    /// Set true by Pause_Butt and false by Resume_Butt and Base_Butt; being static, other classes
    /// can read it without a reference to this object.
    /// </summary>
    public static bool Pause_For_Allaram;
    public GameObject star1, star2, star3;
    public GameObject Particle1, Particle2, Particle3;

    /// <summary>
    /// Frame counters that stagger the star reveal: i runs from level completion, j starts once i
    /// passes 40, and k starts once j passes 40.
    /// </summary>
    int i = 0;
    int j = 0;
    int k = 0;

    public int presTuto =0 ;
    public int nextTuto=0;

    /// <summary>
    /// Frames since Stars_completed was set; when this reaches 41, the star display is reset.
    /// </summary>
    int for_star_light_false = 0;
    bool Stars_completed = false;

    public GameObject alaram_sound;

    /// <summary>
    /// Frames since the last level-6 tutorial click; a new click is only taken after this passes
    /// 100.
    /// </summary>
    int Delay_tutorial =0;
    bool Allow_Tutorial;

    /// <summary>
    /// Dark tint used for unlit stars and for power-up icons whose conditions are not met.
    /// </summary>
    public Color color = new Color32(0, 64, 71, 255);

    void Start()
    {
        Allow_Tutorial = true;
        for_star_light_false = 0;
        onetime = true;
        j = 0;
        k = 0;
        // Stars start dimmed; Update paints them white one by one when the level is completed.
        star1.GetComponent<UISprite>().color = color;
        star2.GetComponent<UISprite>().color = color;
        star3.GetComponent<UISprite>().color = color;
        Go = true;
        text3 = true;
        grenade_launch_active = false;
        grenade_tar_repos = false;
        Powerup_Active = false;

        // Score and distance start from zero on each load of the scene; Update copies them into
        // the result labels every frame.
        PlayerPrefs.SetInt("FinalScore", 0);
        PlayerPrefs.SetInt("distanceShot", 0);

        Tut6 = new GameObject[4];
        PlayerPrefs.SetInt("helpPowerUp1", 0);

        // Levels 5 and below hide the DocX row on both result screens by deactivating the label's
        // parent.
        if (PlayerPrefs.GetInt("LevelNum") <= 5)
        {
            docxsSavedAtAccomplish.transform.parent.gameObject.SetActive(false);
            docxSavedAtFail.transform.parent.gameObject.SetActive(false);
        }
        // The Destro rows are shown only on levels 10, 15 and 18 and on levels 20 and above.
        if (PlayerPrefs.GetInt("LevelNum") == 10 || PlayerPrefs.GetInt("LevelNum") == 15 || PlayerPrefs.GetInt("LevelNum") == 18 || PlayerPrefs.GetInt("LevelNum") >= 20)
        {
            Destro_Accomplish.transform.parent.gameObject.SetActive(true);
            Destro_Fail.transform.parent.gameObject.SetActive(true);
        }
        // While L6_Popup is unset, the level-6 panels are looked up by name and the first one is
        // shown here. This leaves TutIncre at 1 and time frozen.
        if ((PlayerPrefs.GetInt("LevelNum") == 6) && (PlayerPrefs.GetInt("L6_Popup") == 0))
        {
            for (int i = 0; i < 4; i++)
            {
                Tut6[i] = GameObject.Find(i.ToString());

            }
            TutorialToCenter();
        }

        ///help
        PlayerPrefs.SetInt("help1", 0);
        PlayerPrefs.SetInt("help2", 0);
    }

    /// <summary>
    /// Advances the stored level by one and loads the scene for its range; for example, LevelNum 5
    /// becomes 6 and 2nd_World loads. A result above 25 matches no range, so nothing loads, but the
    /// increment is still saved.
    /// </summary>
    public void dummy()
    {
        PlayerPrefs.SetInt("LevelNum", PlayerPrefs.GetInt("LevelNum") + 1);

        if ((PlayerPrefs.GetInt("LevelNum") >= 0 && PlayerPrefs.GetInt("LevelNum") <= 5))
        {
            // Levels goes from 1 to 5

            Application.LoadLevel("Level_3");
        }
        if ((PlayerPrefs.GetInt("LevelNum") > 5 && PlayerPrefs.GetInt("LevelNum") <= 10))
        {
            // Levels goes from 6 to 10

            Application.LoadLevel("2nd_World");

        }
        if ((PlayerPrefs.GetInt("LevelNum") > 10 && PlayerPrefs.GetInt("LevelNum") <= 15))
        {
            // Levels goes from 11 to 15

            Application.LoadLevel("3rd_World");
        }

        if ((PlayerPrefs.GetInt("LevelNum") > 15 && PlayerPrefs.GetInt("LevelNum") <= 20))
        {
            // Levels goes from 16 to 20

            Application.LoadLevel("4th_World");
        }

        if ((PlayerPrefs.GetInt("LevelNum") > 20 && PlayerPrefs.GetInt("LevelNum") <= 25))
        {
            // Levels goes from 21 to 25
            Application.LoadLevel("5th_World");
        }
    }
    /// <summary>
    /// Slides the popup used on levels 5, 10, 15 and 20 off screen, restarts time, and marks the
    /// current level's popup as seen. From then on, Update's check for that level takes the
    /// WaveAppear branch.
    /// </summary>
    public void PowerupBack()
    {
        SpringPanel.Begin(Level5_pop, new Vector3(-697, 0, 0), 4f);
        Time.timeScale = 1f;
        if(PlayerPrefs.GetInt("LevelNum") == 5)
	PlayerPrefs.SetInt("L5_Popup",1);
	if(PlayerPrefs.GetInt("LevelNum") == 10)
        	PlayerPrefs.SetInt("L10_Popup",1);
	if(PlayerPrefs.GetInt("LevelNum") == 15)
        	PlayerPrefs.SetInt("L15_Popup",1);
	if(PlayerPrefs.GetInt("LevelNum") == 20)
        	PlayerPrefs.SetInt("L20_Popup",1);
        PlayerPrefs.SetInt("WaveAppear",1);
    }
    void Update()
    {
        // FinalLevelNum keeps the highest level reached; the power-up checks below depend on it
        // rather than on the current level.
        if (PlayerPrefs.GetInt("LevelNum") > PlayerPrefs.GetInt("FinalLevelNum"))
        {
            PlayerPrefs.SetInt("FinalLevelNum", PlayerPrefs.GetInt("LevelNum"));
        }

        // After completion, the power-up and pause buttons lose their colliders, so they stop
        // receiving touches.
        if (NewRoboInstantiation.Levelcompleted)
        {
            EmpBlast.gameObject.collider.enabled = false;
            Airstrik.gameObject.collider.enabled = false;
            Drone.gameObject.collider.enabled = false;
            Granade.gameObject.collider.enabled = false;
            PauseButt.gameObject.collider.enabled = false;  
        }

        // Each milestone level shows its popup until PowerupBack sets its flag. Level 5 uses child
        // 0 of the panel, and levels 10, 15 and 20 use child 1. Because this runs every frame, the
        // panel is re-sprung to the centre and time stays frozen until it is dismissed. After
        // that, WaveAppear is written every frame instead.
        if (PlayerPrefs.GetInt("LevelNum") == 5 && !NewRoboInstantiation.Level_Comp)
        {
            if((PlayerPrefs.GetInt("L5_Popup") == 0))
            {
                Level5_pop.transform.GetChild(0).gameObject.SetActive(true);
                SpringPanel.Begin(Level5_pop, new Vector3(0, 0, 0), 2f);
                Time.timeScale = 0f;
            }
            else
            {
                    PlayerPrefs.SetInt("WaveAppear",1);
            }
        }
        if (PlayerPrefs.GetInt("LevelNum") == 10 && !NewRoboInstantiation.Level_Comp)
        {
            if((PlayerPrefs.GetInt("L10_Popup")==0))
            {
                Level5_pop.transform.GetChild(1).gameObject.SetActive(true);
                SpringPanel.Begin(Level5_pop, new Vector3(0, 0, 0), 2f);
                Time.timeScale = 0f;
            }
            else
            {
                PlayerPrefs.SetInt("WaveAppear",1);
            }
            
        }
        if (PlayerPrefs.GetInt("LevelNum") == 15 && !NewRoboInstantiation.Level_Comp)
        {
            if(PlayerPrefs.GetInt("L15_Popup")==0)
            {
                Level5_pop.transform.GetChild(1).gameObject.SetActive(true);
                SpringPanel.Begin(Level5_pop, new Vector3(0, 0, 0), 2f);
                Time.timeScale = 0f;
            }
            else
            {
                PlayerPrefs.SetInt("WaveAppear",1);
            }
        }
        if (PlayerPrefs.GetInt("LevelNum") == 20 && !NewRoboInstantiation.Level_Comp)
        {
            if (PlayerPrefs.GetInt("L20_Popup") == 0)
            {
                
                Level5_pop.transform.GetChild(1).gameObject.SetActive(true);
                SpringPanel.Begin(Level5_pop, new Vector3(0, 0, 0), 2f);
                Time.timeScale = 0f;
            }
            else
            {
                PlayerPrefs.SetInt("WaveAppear", 1);
            }
        }

        // Star reveal: i counts Update frames from completion, and Medals.Temp_final picks how
        // many stars light. The counters keep climbing after timeScale drops to 0, because Update
        // still runs.
        if (NewRoboInstantiation.Levelcompleted)
        {
            alaram_sound.SetActive(false);
            
            i++;
            // One star: star1 lights from frame 41, Particle1 is switched on during frames 41 to
            // 59, and time freezes from frame 81.
            if (Medals.Temp_final == 1)
            {
            	if(i>40)
            	{
                		if (i < 60)
                		{
                    			Particle1.SetActive(true);
                		}
                		if (i > 80)
                		{
                    			Time.timeScale = 0f;
                		}
                		star1.GetComponent<UISprite>().color = Color.white;
                		star1.GetComponent<TweenScale>().enabled = true;
                }

                star2.GetComponent<UISprite>().color = color;
                star3.GetComponent<UISprite>().color = color;
            }
            // Two stars: j starts counting with i at 41, so j equals i minus 40. star2 lights when
            // j passes 40 (i = 81), and time freezes when j passes 80 (i = 121).
            if (Medals.Temp_final == 2)
            {
                if (i > 40)
                {
                    j++;

                    if (i < 60)
                    {
                        Particle1.SetActive(true);
                    }
                    star1.GetComponent<UISprite>().color = Color.white;
                    star1.GetComponent<TweenScale>().enabled = true;
                }
                if (j > 40)
                {
                    if (j < 60)
                    {
                        Particle2.SetActive(true);
                    }
                    if (j > 80)
                    {
                        Time.timeScale = 0f;
                    }
                    star2.GetComponent<UISprite>().color = Color.white;
                    star2.GetComponent<TweenScale>().enabled = true;
                }

                star3.GetComponent<UISprite>().color = color;
            }
            // Three stars: k starts once j passes 40, so k equals i minus 80. star3 lights at k =
            // 41 (i = 121), and time freezes at k = 81 (i = 161). Here the particles are switched
            // on until their counter reaches 100.
            if (Medals.Temp_final == 3)
            {
                if (i > 40)
                {
                    j++;
                    if (i < 100)
                    {
                        Particle1.SetActive(true);
                    }
                    star1.GetComponent<UISprite>().color = Color.white;
                    star1.GetComponent<TweenScale>().enabled = true;
                }
                if (j > 40)
                {
                    k++;
                    if (j < 100)
                    {
                        Particle2.SetActive(true);
                    }
                    star2.GetComponent<UISprite>().color = Color.white;
                    star2.GetComponent<TweenScale>().enabled = true;
                }

                if (k > 40)
                {
                    if (k < 100)
                    {

                        Particle3.SetActive(true);
                    }
                    star3.GetComponent<UISprite>().color = Color.white;
                    star3.GetComponent<TweenScale>().enabled = true;
                    if (k > 80)
                    {
                        Time.timeScale = 0f;
                    }
                }

            }
        }


        // Stars_completed is set by the restart, retry, next-level and home handlers. Forty-one
        // frames later, everything the reveal changed is undone and Levelcompleted is cleared.
        if (Stars_completed)
        {
            for_star_light_false++;
        }
        if (for_star_light_false > 40)
        {
            i = 0;
            j = 0;
            k = 0;
            NewRoboInstantiation.Levelcompleted = false;
            star1.GetComponent<UISprite>().color = color;
            star2.GetComponent<UISprite>().color = color;
            star3.GetComponent<UISprite>().color = color;
            Particle1.SetActive(false);
            Particle2.SetActive(false);
            Particle3.SetActive(false);
            for_star_light_false = 0;
            Stars_completed = false;
        }
        // tutorial
        if(PlayerPrefs.GetInt("LevelNum")==1)
{//-----------------------------------------------------------
        // Level-1 tutorial: a chain of three panels, each closed by a click. tutorial1 closes
        // after 50 frames, tutorial2 after 200, and dangertutorial after 150. Finishing sets
        // L1_Popup and WaveAppear and restores time; once L1_Popup is set, only WaveAppear is
        // written.
        if(PlayerPrefs.GetInt("L1_Popup")==0)
        {
            if (PlayerPrefs.GetInt("help1") == 0)
            {
                // Re-sprung to the centre every frame until the first click sets help1.
                SpringPanel.Begin(tutorial1, new Vector3(0, 0, 0), 3f);
                tutorial1.GetComponent<TypewriterEffect>().enabled = true;
                tutoTimer += 1;
                Time.timeScale = 0f;
            }

            if ((Input.GetMouseButtonDown(0)) && (onetime) &&(tutoTimer > 50))
            {
                SpringPanel.Begin(tutorial1, new Vector3(-7, 350, 0), 3f);
                PlayerPrefs.SetInt("help1", 1);
                if (PlayerPrefs.GetInt("help2") == 0)
                {
                    SpringPanel.Begin(tutorial2, new Vector3(0, 0, 0), 5f);         //,  When Normal
                    tutorial2.GetComponent<TypewriterEffect>().enabled = true;

                    // The typewriter was enabled just above, so this always shows child 3 of the
                    // panel's parent; it is hidden again when tutorial2 closes.
                    if (tutorial2.GetComponent<TypewriterEffect>().enabled)
                    {
                        tutorial2.transform.parent.gameObject.transform.GetChild(3).gameObject.SetActive(true);
                    }
                    Time.timeScale = 0f;
                    onetime = false;
                }

            }
            if (!onetime)
            {
                if (PlayerPrefs.GetInt("L1_Popup") == 0)
                {
                    tutor2++;
                }
            }
            // There is no onetime guard here, so any click after 200 frames repeats these steps
            // until the last panel sets L1_Popup.
            if ((Input.GetMouseButtonDown(0)) && (tutor2 > 200))
            {
                tutorial2.transform.parent.gameObject.transform.GetChild(3).gameObject.SetActive(false);
                SpringPanel.Begin(tutorial2, new Vector3(-7, 350, 0), 3f);
                PlayerPrefs.SetInt("help2", 1);
                dangertutorial.GetComponent<SpringPanel>().enabled = true;      //, When danger
                dangertutorial.GetComponent<TypewriterEffect>().enabled = true;
                check1 = true;
            }
            if (check1)
            {
                if (PlayerPrefs.GetInt("L1_Popup") == 0)
                {
                    Checktutor++;
                }
            }
            // Closing the danger panel ends the tutorial for good, because L1_Popup is saved.
            if ((Input.GetMouseButtonDown(0)) && (Checktutor > 150))
            {
                SpringPanel.Begin(dangertutorial, new Vector3(-7, 350, 0), 3f);
                PlayerPrefs.SetInt("L1_Popup", 1);
                PlayerPrefs.SetInt("WaveAppear",1);
                Time.timeScale = 1f;
            }
        }
        else
        {
            PlayerPrefs.SetInt("WaveAppear",1);
        }//-------------------------------------------------------
        }
        // ---------------- Escape key press
        if (Input.GetKey(KeyCode.Escape))
        {
            Time.timeScale = 0f;
            SpringPanel.Begin(Exit_panel, new Vector3(-45, -10, 0), 3f);
        }
        // ---------------- Resume Text
        if (Resume)
        {
            // The first countdown frame shows text_3. Each later stage swaps to the next label
            // when test passes 50 and resets test to 0, so only one stage advances per frame.
            // Worked timing: 3 shows at frames 1 to 51, 2 until frame 102, 1 until 153, and Go
            // until 204, when play resumes.
            if (text3)
            {
                text_3.SetActive(true);
                text2=true;
                text3 = false;
            }
            test++;
        }
        if ((test > 50) && text2)
        {
            text_3.SetActive(false);
            text_2.SetActive(true);
            test = 0;
            text2 = false;
            text1 = true;        
        }
        if ((test > 50) && text1)
        {
            text_2.SetActive(false);
            text_1.SetActive(true);
            text1 = false;
            text4 = true;
            test = 0;       
        }
        if ((test > 50) && text4)
        {
            text_1.SetActive(false);
            textGo.SetActive(true);
            test = 0;
            text4 = false;
            complete_321 = true;
        }
        // The final stage hides Go, re-arms text3 for the next pause, and hands control back by
        // restoring timeScale 1 and the pause button.
        if ((test > 50) && complete_321)
        {
            textGo.SetActive(false);
            test = 0;
            text3 = true;
            Resume = false;
            Go = true;
            Time.timeScale = 1f;
        }
        // ------------------------------------Pause On/Off
        if (Go)
        {
            // The pause button stays hidden from Pause_Butt until the countdown ends.
            PauseButt.SetActive(true);
        }
        else
        {
            PauseButt.SetActive(false);
        }
        // Begin is called every frame, so the buttons keep being pulled to the on-screen spots
        // while paused and to the off-screen spots otherwise.
        if (pause)
        {
            SpringPanel.Begin(BaseButt, new Vector3(-170f, 28, 0), 3f);
            SpringPanel.Begin(RestartButt, new Vector3(10, -30, 0), 3f);
            SpringPanel.Begin(ResumeButt, new Vector3(183, -90, 0), 3f);
        }       
        else
        {
            SpringPanel.Begin(BaseButt, new Vector3(700, 17, 0), 3f);
            SpringPanel.Begin(RestartButt, new Vector3(-6, -450, 0), 3f);
            SpringPanel.Begin(ResumeButt, new Vector3(-700, -90, 0), 3f);
        }

        // PowerUps Activating -- Level Wise
        if(PlayerPrefs.GetInt("FinalLevelNum")>= 16 && PlayerPrefs.GetInt("FinalLevelNum") <= 20 && PlayerPrefs.GetInt("Medals15")>=3 &&PowerUpLaunch.Powerup_Ready3 && powerSlider.GetComponent<UISlider>().value <= 0.036)
        {
            // Airstrike needs FinalLevelNum from 16 to 20, at least 3 in Medals15, Powerup_Ready3,
            // and the slider at or below its threshold; showing it also hides the drone. Failing
            // any condition only tints the icon; it does not deactivate it.
            Airstrik.SetActive(true);
            Drone.SetActive(false);
            Airstrik.GetComponent<UISprite>().color = Color.white;
        }
        else
        {
            Airstrik.GetComponent<UISprite>().color = color;
        }
        // The EMP needs FinalLevelNum above 5, at least 18 stored under L4_Kills, Powerup_Ready,
        // and the slider at or below its threshold.
        if(PlayerPrefs.GetInt("FinalLevelNum")>5 && PlayerPrefs.GetInt("L4_Kills")>= 18 && PowerUpLaunch.Powerup_Ready && powerSlider.GetComponent<UISlider>().value <= 0.685)
        {
            EmpBlast.SetActive(true);
            EmpBlast.GetComponent<UISprite>().color = Color.white;
        }
        else
        {
            EmpBlast.GetComponent<UISprite>().color = color;
        }
        // The grenade needs FinalLevelNum of 11 or more, at least 3 in Medals10, Powerup_Ready2,
        // and the slider at or below its threshold.
        if(PlayerPrefs.GetInt("FinalLevelNum")>=11 && PlayerPrefs.GetInt("Medals10")>=3 && PowerUpLaunch.Powerup_Ready2 && powerSlider.GetComponent<UISlider>().value <=0.509)
        {
            Granade.SetActive(true);
            Granade.GetComponent<UISprite>().color = Color.white;
        }
        else
        {
            Granade.GetComponent<UISprite>().color = color;
        }
        // The drone needs FinalLevelNum above 20, while the airstrike needs 20 or less, so in any
        // frame only one of these two branches can activate its button and hide the other.
        if(PlayerPrefs.GetInt("FinalLevelNum")>20 && PlayerPrefs.GetInt("Medals20")>=3 && PowerUpLaunch.Powerup_Ready4 && powerSlider.GetComponent<UISlider>().value <= 0.394)
        {
            Drone.SetActive(true);
            Airstrik.SetActive(false);
            Drone.GetComponent<UISprite>().color = Color.white;
        }
        else
        {
            Drone.GetComponent<UISprite>().color = color;
        }

        // -------------------------------------Win_Lose
        // --- Kills,Score,Destros

        Noof_Kills_Fail.GetComponent<UILabel>().text = PlayerPrefs.GetInt("Died").ToString();
        // The result labels are refreshed from PlayerPrefs every frame, so they show the latest
        // values whenever a win or lose screen opens; both kill labels read Died.
        Noof_Kills_Accomplish.GetComponent<UILabel>().text = PlayerPrefs.GetInt("Died").ToString();
        ScoreAtFail.GetComponent<UILabel>().text = PlayerPrefs.GetInt("FinalScore").ToString();
        distShotAtFail.GetComponent<UILabel>().text = PlayerPrefs.GetInt("distanceShot").ToString();
        distShotAtAccomplish.GetComponent<UILabel>().text = PlayerPrefs.GetInt("distanceShot").ToString();
        docxSavedAtFail.GetComponent<UILabel>().text = PlayerPrefs.GetInt("DocX_Saved").ToString();
        docxsSavedAtAccomplish.GetComponent<UILabel>().text = PlayerPrefs.GetInt("DocX_Saved").ToString();
        Destro_Accomplish.GetComponent<UILabel>().text = PlayerPrefs.GetInt("Destro_Died").ToString();
        Destro_Fail.GetComponent<UILabel>().text = PlayerPrefs.GetInt("Destro_Died").ToString();
        if(Allow_Tutorial)
        {
            // Counts frames until the level-6 tutorial ends, so consecutive clicks are spaced by
            // more than 100 frames.
            Delay_tutorial++;
        }
        // Start showed Tut6[0] and left TutIncre at 1. Clicks 1 to 3 each hide the current panel
        // and show the next (TutIncre becomes 2, 3, then 4). Click 4 hides Tut6[3], sets TutIncre
        // to 5, and saves the flags. On other levels TutHide and TutorialToCenter do nothing, so
        // TutIncre stays 0 and a click only resets the delay.
        if (Input.GetMouseButtonDown(0) && TutIncre < 4 && Delay_tutorial>100)
        {
            TutHide();
            TutorialToCenter();
            Delay_tutorial = 0;
        }
        else if (Input.GetMouseButtonDown(0) && TutIncre == 4 && Delay_tutorial>100)
        {
            TutHide();
            TutIncre = 5;
            Delay_tutorial = 0;
            Allow_Tutorial = false;
            PlayerPrefs.SetInt("WaveAppear",1);
            PlayerPrefs.SetInt("L6_Popup",1);

        }

        // Levels 11, 16 and 21 each show the powerUp1 popup once, if the previous world ended with
        // 3 or more medals in Medals10, Medals15 or Medals20. powerUp11 reveals child 0 after 50
        // frames and accepts a dismissing click after 150; in every other case, WaveAppear is set
        // directly.
        if (PlayerPrefs.GetInt("LevelNum") == 11 && !NewRoboInstantiation.Level_Comp)
        {
            if ((PlayerPrefs.GetInt("L11_Popup") == 0) && (PlayerPrefs.GetInt("Medals10") >= 3))
            {
                if (PlayerPrefs.GetInt("L11_Popup") == 0)
                {
                    SpringPanel.Begin(powerUp1, new Vector3(0, 0, 0), 5f);
                    powerUp1.GetComponent<TypewriterEffect>().enabled = true;
                    powerUp11++;
                    Time.timeScale = 0f;
                }
                if (powerUp1.GetComponent<TypewriterEffect>().enabled)
                {
                    if (powerUp11 > 50)
                    {
                        powerUp1.transform.GetChild(0).gameObject.SetActive(true);
                    }
                }
                if (powerUp11 > 150)
                {
                    if (Input.GetMouseButtonDown(0))
                    {
                        SpringPanel.Begin(powerUp1, new Vector3(-695, 0, 0), 3f);
                        powerUp1.transform.GetChild(0).gameObject.SetActive(false);
                        powerUp11 = 0;
                        Time.timeScale = 1f;
                        PlayerPrefs.SetInt("L11_Popup", 1);
                    }
                }
            }
            else
            {
                PlayerPrefs.SetInt("WaveAppear", 1);
            }
        }
        // The same popup for level 16, gated on Medals15 and recorded in L16_Popup.
        if (PlayerPrefs.GetInt("LevelNum") == 16 && !NewRoboInstantiation.Level_Comp)
        {
            if ((PlayerPrefs.GetInt("L16_Popup") == 0) && (PlayerPrefs.GetInt("Medals15")>=3))
            {
                if (PlayerPrefs.GetInt("L16_Popup") == 0)
                {
                    SpringPanel.Begin(powerUp1, new Vector3(0, 0, 0), 5f);
                    powerUp1.GetComponent<TypewriterEffect>().enabled = true;
                    powerUp11++;
                    Time.timeScale = 0f;
                }
                if (powerUp1.GetComponent<TypewriterEffect>().enabled)
                {
                    if (powerUp11 > 50)
                    {
                        powerUp1.transform.GetChild(0).gameObject.SetActive(true);
                    }
                }
                if (powerUp11 > 150)
                {
                    if (Input.GetMouseButtonDown(0))
                    {
                        SpringPanel.Begin(powerUp1, new Vector3(-695, 0, 0), 3f);
                        powerUp1.transform.GetChild(0).gameObject.SetActive(false);
                        powerUp11 = 0;
                        Time.timeScale = 1f;
                        PlayerPrefs.SetInt("L16_Popup", 1);
                    }
                }
            }
            else
            {
                PlayerPrefs.SetInt("WaveAppear", 1);
            }
        }
        // The same popup for level 21, gated on Medals20 and recorded in L21_Popup.
        if (PlayerPrefs.GetInt("LevelNum") == 21 && !NewRoboInstantiation.Level_Comp)
        {
            if ((PlayerPrefs.GetInt("L21_Popup") == 0) && (PlayerPrefs.GetInt("Medals20")>=3))
            {
                if (PlayerPrefs.GetInt("L21_Popup") == 0)
                {
                    SpringPanel.Begin(powerUp1, new Vector3(0, 0, 0), 5f);
                    powerUp1.GetComponent<TypewriterEffect>().enabled = true;
                    powerUp11++;
                    Time.timeScale = 0f;
                }
                if (powerUp1.GetComponent<TypewriterEffect>().enabled)
                {
                    if (powerUp11 > 50)
                    {
                        powerUp1.transform.GetChild(0).gameObject.SetActive(true);
                    }
                }
                if (powerUp11 > 150)
                {
                    if (Input.GetMouseButtonDown(0))
                    {
                        SpringPanel.Begin(powerUp1, new Vector3(-695, 0, 0), 3f);
                        powerUp1.transform.GetChild(0).gameObject.SetActive(false);
                        powerUp11 = 0;
                        Time.timeScale = 1f;
                        PlayerPrefs.SetInt("L21_Popup", 1);
                    }
                }
            }
            else
            {
                PlayerPrefs.SetInt("WaveAppear", 1);
            }
        }

    }
    // Level6-Tut
    public void TutorialToCenter()
    {
        // Shows Tut6[TutIncre] and advances the index, freezing time while the panel is shown.
        // Start and Update call it only while TutIncre is below 4, which matches the four slots of
        // Tut6.
        if ((PlayerPrefs.GetInt("LevelNum") == 6)  && (PlayerPrefs.GetInt("L6_Popup") == 0))
        {
            SpringPanel.Begin(Tut6[TutIncre], new Vector3(0, 0, 0), 5f);
            TutIncre++;

            Time.timeScale = 0f;

        }
    }
    /// <summary>
    /// Forwards to TutorialToCenter, so the same level-6 guard applies.
    /// </summary>
    public void Tut2ToCenterDisplay()
    {
        TutorialToCenter();
    }
    // Pause + Active
    public void Pause_Butt()
    {
        // Freezes play and slides in the pause panel; clearing Go hides the pause button until
        // Resume_Butt's countdown finishes.
        Time.timeScale = 0f;
        SpringPanel.Begin(pause_Panel, new Vector3(-45, -10, 0), 3f);    
        pause = true;
        Go = false;
        Pause_For_Allaram = true;
    }

    // Hide tut

    public void TutHide()
    {
        // Springs the last panel shown, Tut6[TutIncre - 1], off to the right and restarts time.
        // TutIncre must be at least 1 here, as it is after Start shows the first panel.
        if ((PlayerPrefs.GetInt("LevelNum") == 6)&&(PlayerPrefs.GetInt("L6_Popup") == 0))
        {
            SpringPanel.Begin(Tut6[TutIncre - 1], new Vector3(1200, 0, 0), 5f);
            Time.timeScale = 1f;
        }
    }

    // Level Pass - Retry
    public void LevelpassRestart()
    {
        // Steps LevelNum back by one and reloads by range; for example, 11 becomes 10 and
        // 2nd_World loads. The flags set after the load call clear the completion state and start
        // the star reset.
        PlayerPrefs.SetInt("LevelNum", PlayerPrefs.GetInt("LevelNum") - 1);
        if ((PlayerPrefs.GetInt("LevelNum") >= 0 && PlayerPrefs.GetInt("LevelNum") <= 5))
        {
            // Levels goes from 1 to 5

            Application.LoadLevel("Level_3");
        }
        if ((PlayerPrefs.GetInt("LevelNum") > 5 && PlayerPrefs.GetInt("LevelNum") <= 10))
        {
            // Levels goes from 6 to 10

            Application.LoadLevel("2nd_World");

        }
        if ((PlayerPrefs.GetInt("LevelNum") > 10 && PlayerPrefs.GetInt("LevelNum") <= 15))
        {
            // Levels goes from 11 to 15

            Application.LoadLevel("3rd_World");
        }

        if ((PlayerPrefs.GetInt("LevelNum") > 15 && PlayerPrefs.GetInt("LevelNum") <= 20))
        {
            // Levels goes from 16 to 20

            Application.LoadLevel("4th_World");
        }

        if ((PlayerPrefs.GetInt("LevelNum") > 20 && PlayerPrefs.GetInt("LevelNum") <= 25))
        {
            // Levels goes from 21 to 25
            Application.LoadLevel("5th_World");
        }
        Stars_completed = true;
        NewRoboInstantiation.Levelcompleted = false;
    }
    // Resume
    public void Resume_Butt()
    {      
        // The countdown started here restores time only at its end, so play stays frozen during
        // 3-2-1-Go.
        Resume = true;
        SpringPanel.Begin(pause_Panel, new Vector3(-45, 500, 0), 3f);     
        pause = false;
        Pause_For_Allaram = false;
    }
    // Restart
    public void Reastart()
    {
        // Reloads the scene for the current LevelNum without changing it, and values outside 0 to
        // 25 load nothing. Setting Stars_completed starts the 41-frame star reset in Update.
        if ((PlayerPrefs.GetInt("LevelNum") >= 0 && PlayerPrefs.GetInt("LevelNum") <= 5))
        {
            // Levels goes from 1 to 5

            Application.LoadLevel("Level_3");
        }
        if ((PlayerPrefs.GetInt("LevelNum") > 5 && PlayerPrefs.GetInt("LevelNum") <= 10))
        {
            // Levels goes from 6 to 10

            Application.LoadLevel("2nd_World");

        }
        if ((PlayerPrefs.GetInt("LevelNum") > 10 && PlayerPrefs.GetInt("LevelNum") <= 15))
        {
            // Levels goes from 11 to 15

            Application.LoadLevel("3rd_World");
        }

        if ((PlayerPrefs.GetInt("LevelNum") > 15 && PlayerPrefs.GetInt("LevelNum") <= 20))
        {
            // Levels goes from 16 to 20

            Application.LoadLevel("4th_World");
        }

        if ((PlayerPrefs.GetInt("LevelNum") > 20 && PlayerPrefs.GetInt("LevelNum") <= 25))
        {
            // Levels goes from 21 to 25
            Application.LoadLevel("5th_World");
        }
        Stars_completed = true;
        NewRoboInstantiation.Levelcompleted = false;

    }
    // Base
    public void Base_Butt()
    {
        // Restores time before leaving, because timeScale is global and a 0 from the pause would
        // otherwise carry into the menu scene.
        Time.timeScale = 1f;
        Application.LoadLevel("Menu_AfterRotating");
        Pause_For_Allaram = false;
        pause = false;
    }
    // Exit + Active
    public void Cancel()
    {
        // Time is resumed only when the pause panel is closed, so cancelling the exit dialog from
        // the pause menu keeps the game frozen.
        if (!pause)
        {
            Time.timeScale = 1f;
        }
        SpringPanel.Begin(Exit_panel, new Vector3(1050, 0, 0), 3f);
    }

    public void Exit()
    {
        Application.Quit();
    }
    public void Home()
    {
        // Restores time before loading, for the same reason as Base_Butt.
        Time.timeScale = 1f;
        Application.LoadLevel("new_menu_Page");
    }
    // Home Level Pass
    public void LevelPassHome()
    {
        // The same as Home, but it also clears completion and starts the star reset.
        Time.timeScale = 1f;
        Application.LoadLevel("new_menu_Page");
        NewRoboInstantiation.Levelcompleted = false;
        Stars_completed = true;
    }
    //MainMenu
    public void Quit()
    {
        Time.timeScale =1f;
        Application.LoadLevel("mainMenuPage_RoboAssul");
    }
    // Retry

    public void Retry()
    {
        // The same range-based reload as Reastart, with the same reset flags.
        if ((PlayerPrefs.GetInt("LevelNum") >= 0 && PlayerPrefs.GetInt("LevelNum") <= 5))
        {
            // Levels goes from 1 to 5

            Application.LoadLevel("Level_3");
        }
        if ((PlayerPrefs.GetInt("LevelNum") > 5 && PlayerPrefs.GetInt("LevelNum") <= 10))
        {
            // Levels goes from 6 to 10

            Application.LoadLevel("2nd_World");

        }
        if ((PlayerPrefs.GetInt("LevelNum") > 10 && PlayerPrefs.GetInt("LevelNum") <= 15))
        {
            // Levels goes from 11 to 15

            Application.LoadLevel("3rd_World");
        }

        if ((PlayerPrefs.GetInt("LevelNum") > 15 && PlayerPrefs.GetInt("LevelNum") <= 20))
        {
            // Levels goes from 16 to 20

            Application.LoadLevel("4th_World");
        }

        if ((PlayerPrefs.GetInt("LevelNum") > 20  && PlayerPrefs.GetInt("LevelNum") <= 25))
        {
            // Levels goes from 21 to 25
            Application.LoadLevel("5th_World");
        }
        Stars_completed = true;
        NewRoboInstantiation.Levelcompleted = false;
    }
    // Level Pass - NextLevel

    public void NextLevel()
    {
        // Levels above 25 go to Level_Selection; the empty branch lets 25 and below fall through
        // to the range checks. LevelNum is not changed here, and LevelNum 0 matches no range, so
        // nothing loads.
        if ((PlayerPrefs.GetInt("LevelNum") <= 25))
        {
            
        }
        else
        {
            Application.LoadLevel("Level_Selection");
        }

        if ((PlayerPrefs.GetInt("LevelNum") >= 1 && PlayerPrefs.GetInt("LevelNum") <= 5))
        {
            // Levels goes from 1 to 5

            Application.LoadLevel("Level_3");
        }
        if ((PlayerPrefs.GetInt("LevelNum") > 5 && PlayerPrefs.GetInt("LevelNum") <= 10))
        {
            // Levels goes from 6 to 10

            Application.LoadLevel("2nd_World");

        }
        if ((PlayerPrefs.GetInt("LevelNum") > 10 && PlayerPrefs.GetInt("LevelNum") <= 15))
        {
            // Levels goes from 11 to 15

            Application.LoadLevel("3rd_World");
        }

        if ((PlayerPrefs.GetInt("LevelNum") > 15 && PlayerPrefs.GetInt("LevelNum") <= 20))
        {
            // Levels goes from 16 to 20

            Application.LoadLevel("4th_World");
        }

        if ((PlayerPrefs.GetInt("LevelNum") > 20 && PlayerPrefs.GetInt("LevelNum") <= 25))
        {
            // Levels goes from 21 to 25
            Application.LoadLevel("5th_World");
        }
        Stars_completed = true;
        NewRoboInstantiation.Levelcompleted = false;
    }

}
