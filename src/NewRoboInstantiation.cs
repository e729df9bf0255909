/*
 * Runs one level's enemy waves. Start reads "LevelNum" from PlayerPrefs to pick the size of each
 * wave, the wave total and the target for "Destry". Update spawns "SingleCube" prefabs at random
 * spawn points, switches waves when the current one is fully spawned and its "WaveDestroy" count
 * is met, drives the wave banners and counters, and opens the fail or completion panel. Progress
 * lives in RoboCount and EnemyCount on this object and in PlayerPrefs keys that carry counts and
 * the last spawn point between frames. Some levels add one or two "Destro_Bad" spawns, and the
 * target counts them.
 */
using System;
using UnityEngine;

public class NewRoboInstantiation : MonoBehaviour
{
  /// <summary>
  /// Spawn points. Levels up to 32 draw only from the first four; higher levels draw from all six.
  /// </summary>
  public GameObject[] Roboposition = new GameObject[6];

  public GameObject Destro;

  public GameObject ScndWave;

  public GameObject ThrdWave;

  public GameObject ForthWave;

  /// <summary>
  /// Seconds between spawns. It is 4 or 5 during wave 1, rerolled every frame, and 2 or 3 after a
  /// wave switch, because the int overload of Random.Range excludes its upper bound.
  /// </summary>
  public float InsTimer;

  /// <summary>
  /// Adds up frame time toward the next spawn, and also toward the pauses before wave switches and
  /// Destro_Bad spawns.
  /// </summary>
  public float PresentTimer;

  /// <summary>
  /// Time since the "Destry" target was met; the completion panel opens once this passes 2 seconds.
  /// </summary>
  public float Page_Timer;

  private Vector3 RoboPos;

  public int Index;

  public int Once;

  /// <summary>
  /// Size of the wave now running. It starts as wave 1's size and is overwritten with EnemyCount2
  /// and then EnemyCount3 at each switch.
  /// </summary>
  public int EnemyCount;

  public int EnemyCount2;

  public int EnemyCount3;

  /// <summary>
  /// Cubes spawned in the current wave. It is reset to 0 at each switch and never passes
  /// EnemyCount, because both spawn methods check it per cube.
  /// </summary>
  public int RoboCount;

  public int EnemyCount4;

  public int Drwn;

  /// <summary>
  /// Set to 1 at the wave-2 switch, except on levels 13 and 21-25, where it is set only after the
  /// mid-level Destro_Bad spawns. The wave-3 switch needs it to be 1.
  /// </summary>
  public int MidWave;

  private int DoubleCubes;

  /// <summary>
  /// Stage flags, each 0 or 1: SecondWave and ThirdWave mark that wave 2 or 3 has started, and
  /// FourthWave that the final Destro_Bad has spawned.
  /// </summary>
  private int SecondWave;

  private int ThirdWave;

  private int TotalCount;

  private int FourthWave;

  private int TotalWaves;

  public GameObject Gun_Pointer;

  /// <summary>
  /// These flags are static and outlive a scene load, so Start resets them each time a level
  /// begins.
  /// </summary>
  public static bool LevelPass;

  public static bool OneTime;

  public static bool OneTimAd;

  public static bool Destro_Died;

  public static bool Level_Comp;

  public GameObject wave_1;

  public GameObject wave_2;

  public GameObject wave_3;

  public GameObject wave1_completed;

  public GameObject wave2_completed;

  private bool wave1;

  private bool wave2;

  private bool wave3;

  private bool wave1completed;

  private bool wave2completed;

  /// <summary>
  /// Lets a wave-start banner show. It is cleared once wave_Delay1 passes 400 and set again when a
  /// completed banner's delay ends.
  /// </summary>
  private bool allow;

  /// <summary>
  /// Set once the wave-3 banner starts fading. Only after that does the end of a completed-banner
  /// delay also hide the wave-2-completed banner.
  /// </summary>
  private bool allwavecompled;

  private bool wave_print;

  private bool one_time;

  public GameObject wave_count;

  public GameObject Robo_Count;

  /// <summary>
  /// Frame counters, not time: wave_Delay1 times the wave-start banners and wave_Delay2 the
  /// wave-completed banners.
  /// </summary>
  private int wave_Delay1;

  private int wave_Delay2;

  private int Current_wave;

  public static bool Levelcompleted;

  public static bool Leaderboard_update;

  public GameObject level_number;

  private void Start()
  {
    NewRoboInstantiation.Level_Comp = false;
    NewRoboInstantiation.Levelcompleted = false;
    NewRoboInstantiation.Destro_Died = false;
    this.Current_wave = 1;
    NewRoboInstantiation.OneTimAd = false;
    this.allow = true;
    this.SecondWave = 0;
    this.ThirdWave = 0;
    NewRoboInstantiation.OneTime = false;
    this.Gun_Pointer.SetActive(true);
    // Zeroes the wave markers, the score and the per-wave "WaveDestroy" count, which Update
    // compares with EnemyCount.
    PlayerPrefs.SetInt("SecndWave", 0);
    PlayerPrefs.SetInt("thrdWave", 0);
    PlayerPrefs.SetInt("ForthWave", 0);
    PlayerPrefs.SetInt("FinalScore", 0);
    PlayerPrefs.SetInt("WaveDestroy", 0);
    // GameObject.Find returns only active objects, so these wave triggers must be active when
    // Start runs; Update later toggles their BoxColliders.
    this.ScndWave = GameObject.Find("SecondWave");
    this.ThrdWave = GameObject.Find("ThirdWave");
    this.ForthWave = GameObject.Find("FourthWave");
    NewRoboInstantiation.LevelPass = false;
    // Level table: the three counts are the sizes of waves 1-3. TotalCount adds one for each
    // Destro_Bad that Update spawns on that level: one on levels 10, 13, 15, 18 and 20, two on
    // 21-25. Level 10, for example, gives 18 + 18 + 24 + 1 = 61. A LevelNum outside 1-25 leaves
    // every count at 0. WaveAppear 1 shows the wave-1 banner at start.
    if (PlayerPrefs.GetInt("LevelNum") == 1)
    {
      this.EnemyCount = 8;
      this.TotalCount = 8;
      this.TotalWaves = 1;
      NewRoboInstantiation.Destro_Died = true;
      PlayerPrefs.SetInt("WaveAppear", 0);
    }
    if (PlayerPrefs.GetInt("LevelNum") == 2)
    {
      this.EnemyCount = 6;
      this.EnemyCount2 = 8;
      this.TotalCount = this.EnemyCount + this.EnemyCount2;
      NewRoboInstantiation.Destro_Died = true;
      PlayerPrefs.SetInt("WaveAppear", 1);
      this.TotalWaves = 2;
    }
    if (PlayerPrefs.GetInt("LevelNum") == 3)
    {
      this.EnemyCount = 8;
      this.EnemyCount2 = 10;
      this.TotalCount = this.EnemyCount + this.EnemyCount2;
      NewRoboInstantiation.Destro_Died = true;
      PlayerPrefs.SetInt("WaveAppear", 1);
      this.TotalWaves = 2;
    }
    if (PlayerPrefs.GetInt("LevelNum") == 4)
    {
      this.EnemyCount = 8;
      this.EnemyCount2 = 12;
      this.TotalCount = this.EnemyCount + this.EnemyCount2;
      NewRoboInstantiation.Destro_Died = true;
      PlayerPrefs.SetInt("WaveAppear", 1);
      this.TotalWaves = 2;
    }
    if (PlayerPrefs.GetInt("LevelNum") == 5)
    {
      this.EnemyCount = 8;
      this.EnemyCount2 = 10;
      this.TotalCount = this.EnemyCount + this.EnemyCount2;
      PlayerPrefs.SetInt("WaveAppear", 0);
      NewRoboInstantiation.Destro_Died = true;
      this.TotalWaves = 2;
    }
    if (PlayerPrefs.GetInt("LevelNum") == 6)
    {
      this.EnemyCount = 18;
      this.EnemyCount2 = 22;
      this.TotalCount = this.EnemyCount + this.EnemyCount2;
      PlayerPrefs.SetInt("WaveAppear", 0);
      NewRoboInstantiation.Destro_Died = true;
      this.TotalWaves = 2;
    }
    if (PlayerPrefs.GetInt("LevelNum") == 7)
    {
      this.EnemyCount = 14;
      this.EnemyCount2 = 16;
      this.EnemyCount3 = 20;
      this.TotalCount = this.EnemyCount + this.EnemyCount2 + this.EnemyCount3;
      NewRoboInstantiation.Destro_Died = true;
      PlayerPrefs.SetInt("WaveAppear", 1);
      this.TotalWaves = 3;
    }
    if (PlayerPrefs.GetInt("LevelNum") == 8)
    {
      this.EnemyCount = 16;
      this.EnemyCount2 = 18;
      this.EnemyCount3 = 24;
      this.TotalCount = this.EnemyCount + this.EnemyCount2 + this.EnemyCount3;
      NewRoboInstantiation.Destro_Died = true;
      PlayerPrefs.SetInt("WaveAppear", 1);
      this.TotalWaves = 3;
    }
    if (PlayerPrefs.GetInt("LevelNum") == 9)
    {
      this.EnemyCount = 16;
      this.EnemyCount2 = 16;
      this.EnemyCount3 = 21;
      this.TotalCount = this.EnemyCount + this.EnemyCount2 + this.EnemyCount3;
      NewRoboInstantiation.Destro_Died = true;
      PlayerPrefs.SetInt("WaveAppear", 1);
      this.TotalWaves = 3;
    }
    if (PlayerPrefs.GetInt("LevelNum") == 10)
    {
      this.EnemyCount = 18;
      this.EnemyCount2 = 18;
      this.EnemyCount3 = 24;
      this.TotalCount = this.EnemyCount + this.EnemyCount2 + this.EnemyCount3 + 1;
      NewRoboInstantiation.Destro_Died = true;
      PlayerPrefs.SetInt("WaveAppear", 0);
      this.TotalWaves = 3;
    }
    if (PlayerPrefs.GetInt("LevelNum") == 11)
    {
      this.EnemyCount = 16;
      this.EnemyCount2 = 20;
      this.EnemyCount3 = 0;
      this.TotalCount = this.EnemyCount + this.EnemyCount2 + this.EnemyCount3;
      NewRoboInstantiation.Destro_Died = true;
      PlayerPrefs.SetInt("WaveAppear", 0);
      this.TotalWaves = 2;
    }
    if (PlayerPrefs.GetInt("LevelNum") == 12)
    {
      this.EnemyCount = 20;
      this.EnemyCount2 = 24;
      this.EnemyCount3 = 0;
      this.TotalCount = this.EnemyCount + this.EnemyCount2 + this.EnemyCount3;
      NewRoboInstantiation.Destro_Died = true;
      PlayerPrefs.SetInt("WaveAppear", 1);
      this.TotalWaves = 2;
    }
    if (PlayerPrefs.GetInt("LevelNum") == 13)
    {
      this.EnemyCount = 23;
      this.EnemyCount2 = 26;
      this.EnemyCount3 = 0;
      this.TotalCount = this.EnemyCount + this.EnemyCount2 + this.EnemyCount3 + 1;
      NewRoboInstantiation.Destro_Died = true;
      PlayerPrefs.SetInt("WaveAppear", 1);
      this.TotalWaves = 2;
    }
    if (PlayerPrefs.GetInt("LevelNum") == 14)
    {
      this.EnemyCount = 19;
      this.EnemyCount2 = 24;
      this.EnemyCount3 = 26;
      this.TotalCount = this.EnemyCount + this.EnemyCount2 + this.EnemyCount3;
      NewRoboInstantiation.Destro_Died = true;
      PlayerPrefs.SetInt("WaveAppear", 1);
      this.TotalWaves = 3;
    }
    if (PlayerPrefs.GetInt("LevelNum") == 15)
    {
      this.EnemyCount = 22;
      this.EnemyCount2 = 24;
      this.EnemyCount3 = 28;
      this.TotalCount = this.EnemyCount + this.EnemyCount2 + this.EnemyCount3 + 1;
      NewRoboInstantiation.Destro_Died = true;
      PlayerPrefs.SetInt("WaveAppear", 0);
      this.TotalWaves = 3;
    }
    if (PlayerPrefs.GetInt("LevelNum") == 16)
    {
      this.EnemyCount = 18;
      this.EnemyCount2 = 22;
      this.EnemyCount3 = 0;
      this.TotalCount = this.EnemyCount + this.EnemyCount2 + this.EnemyCount3;
      NewRoboInstantiation.Destro_Died = true;
      PlayerPrefs.SetInt("WaveAppear", 0);
      this.TotalWaves = 2;
    }
    if (PlayerPrefs.GetInt("LevelNum") == 17)
    {
      this.EnemyCount = 20;
      this.EnemyCount2 = 28;
      this.EnemyCount3 = 0;
      this.TotalCount = this.EnemyCount + this.EnemyCount2 + this.EnemyCount3;
      NewRoboInstantiation.Destro_Died = true;
      PlayerPrefs.SetInt("WaveAppear", 1);
      this.TotalWaves = 2;
    }
    if (PlayerPrefs.GetInt("LevelNum") == 18)
    {
      this.EnemyCount = 23;
      this.EnemyCount2 = 26;
      this.EnemyCount3 = 39;
      this.TotalCount = this.EnemyCount + this.EnemyCount2 + this.EnemyCount3 + 1;
      NewRoboInstantiation.Destro_Died = true;
      PlayerPrefs.SetInt("WaveAppear", 1);
      this.TotalWaves = 3;
    }
    if (PlayerPrefs.GetInt("LevelNum") == 19)
    {
      this.EnemyCount = 25;
      this.EnemyCount2 = 28;
      this.EnemyCount3 = 41;
      this.TotalCount = this.EnemyCount + this.EnemyCount2 + this.EnemyCount3;
      NewRoboInstantiation.Destro_Died = true;
      PlayerPrefs.SetInt("WaveAppear", 1);
      this.TotalWaves = 3;
    }
    if (PlayerPrefs.GetInt("LevelNum") == 20)
    {
      this.EnemyCount = 25;
      this.EnemyCount2 = 28;
      this.EnemyCount3 = 41;
      this.TotalCount = this.EnemyCount + this.EnemyCount2 + this.EnemyCount3 + 1;
      NewRoboInstantiation.Destro_Died = true;
      PlayerPrefs.SetInt("WaveAppear", 0);
      this.TotalWaves = 3;
    }
    if (PlayerPrefs.GetInt("LevelNum") == 21)
    {
      this.EnemyCount = 18;
      this.EnemyCount2 = 26;
      this.EnemyCount3 = 32;
      this.TotalCount = this.EnemyCount + this.EnemyCount2 + this.EnemyCount3 + 2;
      // Levels 21-25 leave Destro_Died false here, and the wave-3 switch in Update requires it to
      // be true.
      PlayerPrefs.SetInt("WaveAppear", 0);
      this.TotalWaves = 3;
    }
    if (PlayerPrefs.GetInt("LevelNum") == 22)
    {
      this.EnemyCount = 20;
      this.EnemyCount2 = 28;
      this.EnemyCount3 = 34;
      this.TotalCount = this.EnemyCount + this.EnemyCount2 + this.EnemyCount3 + 2;
      PlayerPrefs.SetInt("WaveAppear", 1);
      this.TotalWaves = 3;
    }
    if (PlayerPrefs.GetInt("LevelNum") == 23)
    {
      this.EnemyCount = 23;
      this.EnemyCount2 = 31;
      this.EnemyCount3 = 36;
      this.TotalCount = this.EnemyCount + this.EnemyCount2 + this.EnemyCount3 + 2;
      PlayerPrefs.SetInt("WaveAppear", 1);
      this.TotalWaves = 3;
    }
    if (PlayerPrefs.GetInt("LevelNum") == 24)
    {
      this.EnemyCount = 21;
      this.EnemyCount2 = 31;
      this.EnemyCount3 = 36;
      this.TotalCount = this.EnemyCount + this.EnemyCount2 + this.EnemyCount3 + 2;
      PlayerPrefs.SetInt("WaveAppear", 1);
      this.TotalWaves = 3;
    }
    if (PlayerPrefs.GetInt("LevelNum") == 25)
    {
      this.EnemyCount = 28;
      this.EnemyCount2 = 38;
      this.EnemyCount3 = 44;
      this.TotalCount = this.EnemyCount + this.EnemyCount2 + this.EnemyCount3 + 2;
      PlayerPrefs.SetInt("WaveAppear", 1);
      this.TotalWaves = 3;
    }
    this.level_number.GetComponent<UILabel>().text = "LEVEL: " + PlayerPrefs.GetInt("LevelNum");
  }

  private void Update()
  {
    // Shows the wave-1 banner once, at level start. wave1 then stays true, so the block does not
    // run again.
    if (PlayerPrefs.GetInt("WaveAppear") == 1 && !this.wave1 && this.SecondWave == 0)
    {
      this.wave1 = true;
      this.allow = true;
      this.wave_1.SetActive(true);
    }
    // Counters read like "3/8" for the current wave's "WaveDestroy" count over its size, and "
    // WAVE 1/2" for the current wave over the total.
    this.Robo_Count.GetComponent<UILabel>().text = PlayerPrefs.GetInt("WaveDestroy") + "/" + this.EnemyCount;
    this.wave_count.GetComponent<UILabel>().text = " WAVE " + this.Current_wave + "/" + this.TotalWaves;
    // A start banner fades by 0.01 alpha per frame after 100 frames and is cut off at 400 by
    // clearing allow. A completed banner fades after 100 frames, and at 200 it re-enables allow
    // for the next start banner.
    if (this.wave_Delay1 > 400)
    {
      this.wave_Delay1 = 0;
      this.allow = false;
    }
    if (this.wave_Delay2 > 200)
    {
      this.wave_Delay2 = 0;
      this.allow = true;
      this.wave1completed = false;
      if (this.allwavecompled)
      {
        this.wave2completed = false;
      }
    }
    if (this.wave1 && this.allow)
    {
      this.wave_Delay1++;
      if (this.wave_Delay1 > 100)
      {
        this.wave_1.GetComponent<UILabel>().alpha -= 0.01f;
      }
    }
    else
    {
      this.wave_1.SetActive(false);
    }
    if (this.wave1completed)
    {
      this.wave_Delay2++;
      this.wave1_completed.SetActive(true);
      if (this.wave_Delay2 > 100)
      {
        this.wave1_completed.GetComponent<UILabel>().alpha -= 0.01f;
      }
    }
    else
    {
      this.wave1_completed.SetActive(false);
    }
    // The wave-2 banner never shows on level 1.
    if (this.wave2 && this.allow && PlayerPrefs.GetInt("LevelNum") > 1)
    {
      this.wave_Delay1++;
      this.wave1 = false;
      this.wave_2.SetActive(true);
      if (this.wave_Delay1 > 100)
      {
        this.wave_2.GetComponent<UILabel>().alpha -= 0.01f;
      }
    }
    else
    {
      this.wave_2.SetActive(false);
    }
    if (this.wave2completed)
    {
      this.wave_Delay2++;
      this.wave2_completed.SetActive(true);
      if (this.wave_Delay2 > 100)
      {
        this.wave2_completed.GetComponent<UILabel>().alpha -= 0.01f;
      }
    }
    // The wave-3 banner is never hidden here; it only fades, and the fade sets allwavecompled.
    if (this.wave3 && this.allow)
    {
      this.wave_Delay1++;
      this.wave_3.SetActive(true);
      if (this.wave_Delay1 > 100)
      {
        this.wave_3.GetComponent<UILabel>().alpha -= 0.01f;
        this.allwavecompled = true;
      }
    }
    // The gun pointer follows the pause state. The tests are exact 0 and 1, so any other time
    // scale leaves it as it is.
    if (Time.timeScale == 0f)
    {
      this.Gun_Pointer.SetActive(false);
    }
    if (Time.timeScale == 1f && !NewRoboInstantiation.Levelcompleted)
    {
      this.Gun_Pointer.SetActive(true);
    }
    // Level fail: once the slider reaches 1, the LevelFail panel slides in, the main UI panel is
    // disabled, a Chartboost interstitial is requested and the game pauses. OneTimAd limits this
    // to once per run.
    if (GameObject.Find("Slider").GetComponent<UISlider>().value >= 1f && !NewRoboInstantiation.OneTimAd)
    {
      SpringPanel.Begin(GameObject.Find("LevelFail"), Vector3.zero, 3f);
      GameObject.Find("UI Root").GetComponent<UIPanel>().enabled = false;
      ChartboostSDK.Chartboost.showInterstitial(ChartboostSDK.CBLocation.Default);
      NewRoboInstantiation.OneTimAd = true;
      Time.timeScale = 0f;
    }
    // Level pass: "Destry" must equal TotalCount exactly while the slider is below 1. The pass
    // flags are set at once, and the panel opens once Page_Timer passes 2 seconds. OneTime stops
    // the panel from reopening.
    if (PlayerPrefs.GetInt("Destry") == this.TotalCount && !NewRoboInstantiation.OneTime && GameObject.Find("Slider").GetComponent<UISlider>().value < 1f)
    {
      this.Page_Timer += Time.deltaTime;
      NewRoboInstantiation.LevelPass = true;
      NewRoboInstantiation.Level_Comp = true;
      if (this.Page_Timer > 2f)
      {
        SpringPanel.Begin(GameObject.Find("LevelCompleted"), Vector3.zero, 3f);
        this.Gun_Pointer.SetActive(false);
        NewRoboInstantiation.Levelcompleted = true;
        NewRoboInstantiation.Leaderboard_update = true;
        GameObject.Find("UI Root").GetComponent<UIPanel>().enabled = false;
        NewRoboInstantiation.OneTime = true;
      }
    }
    this.Drwn = PlayerPrefs.GetInt("WaveDestroy");
    // During wave 1 InsTimer is rerolled every frame, so each frame compares PresentTimer with a
    // fresh 4 or 5.
    if (this.SecondWave == 0 && this.ThirdWave == 0)
    {
      this.InsTimer = UnityEngine.Random.Range(4, 6);
    }
    // Spawn rhythm by quarters of the wave: single, burst, single, burst. With EnemyCount 8,
    // RoboCount 0-1 spawns single cubes, 2-3 bursts, 4-5 singles and 6-7 bursts. Integer division
    // sets the bounds; for example, 10 gives 2, 5 and 7.
    if (this.RoboCount < this.EnemyCount / 4)
    {
      this.PresentTimer += Time.deltaTime;
      if (this.PresentTimer > this.InsTimer)
      {
        this.PresentTimer = 0f;
        this.SingleRobo();
      }
    }
    if (this.RoboCount >= this.EnemyCount / 4 && this.RoboCount < this.EnemyCount / 2)
    {
      this.PresentTimer += Time.deltaTime;
      if (this.PresentTimer > this.InsTimer)
      {
        this.PresentTimer = 0f;
        this.DoubleRobo();
      }
    }
    if (this.RoboCount >= this.EnemyCount / 2 && this.RoboCount < this.EnemyCount * 3 / 4)
    {
      this.PresentTimer += Time.deltaTime;
      if (this.PresentTimer > this.InsTimer)
      {
        this.PresentTimer = 0f;
        this.SingleRobo();
      }
    }
    if (this.RoboCount >= this.EnemyCount * 3 / 4 && this.RoboCount < this.EnemyCount)
    {
      this.PresentTimer += Time.deltaTime;
      if (this.PresentTimer > this.InsTimer)
      {
        this.PresentTimer = 0f;
        this.DoubleRobo();
      }
    }
    // A wave ends only when all its enemies have spawned and the same number are counted in
    // "WaveDestroy", followed by a 4-second pause; the last wave of a level starts no other.
    // PresentTimer is not reset on the switch, so it already exceeds the new 2-3 second gap and
    // the next wave spawns on the following frame.
    if (this.RoboCount == this.EnemyCount && this.SecondWave == 0 && PlayerPrefs.GetInt("WaveDestroy") == this.EnemyCount)
    {
      if (this.one_time)
      {
        this.wave1 = false;
      }
      this.wave1completed = true;
      this.PresentTimer += Time.deltaTime;
      if (this.PresentTimer > 4f && this.Current_wave < this.TotalWaves)
      {
        this.Current_wave++;
        this.wave2 = true;
        this.RoboCount = 0;
        this.InsTimer = UnityEngine.Random.Range(2, 4);
        this.EnemyCount = this.EnemyCount2;
        // Clears these per-wave PlayerPrefs counters and "WaveDestroy", and enables only the
        // second-wave trigger's collider.
        PlayerPrefs.SetInt("Minimop", 0);
        PlayerPrefs.SetInt("Fuffy", 0);
        PlayerPrefs.SetInt("Drowins", 0);
        PlayerPrefs.SetInt("Viphexs", 0);
        this.ScndWave.GetComponent<BoxCollider>().enabled = true;
        this.ThrdWave.GetComponent<BoxCollider>().enabled = false;
        this.ForthWave.GetComponent<BoxCollider>().enabled = false;
        PlayerPrefs.SetInt("WaveDestroy", 0);
        this.SecondWave = 1;
        PlayerPrefs.SetInt("SecndWave", this.SecondWave);
        // Levels 13 and 21-25 keep MidWave at 0 here, so their mid-level Destro_Bad must spawn
        // first.
        if (PlayerPrefs.GetInt("LevelNum") < 21 && PlayerPrefs.GetInt("LevelNum") != 13)
        {
          this.MidWave = 1;
        }
      }
    }
    // Wave-3 switch: wave 2 must be fully spawned and its count met, Destro_Died must be true,
    // MidWave must be 1, and the level must be above 6 and not 13. On two-wave levels Current_wave
    // already equals TotalWaves, so only the completed banner shows.
    if (this.RoboCount == this.EnemyCount && this.SecondWave == 1 && NewRoboInstantiation.Destro_Died && this.MidWave == 1 && this.ThirdWave == 0 && PlayerPrefs.GetInt("LevelNum") > 6 && PlayerPrefs.GetInt("LevelNum") != 13 && PlayerPrefs.GetInt("WaveDestroy") >= this.EnemyCount)
    {
      if (this.one_time)
      {
        this.wave_print = true;
        this.one_time = false;
      }
      this.wave2 = false;
      this.wave2completed = true;
      this.InsTimer = UnityEngine.Random.Range(2, 4);
      this.PresentTimer += Time.deltaTime;
      if (this.PresentTimer > 4f && this.Current_wave < this.TotalWaves)
      {
        this.Current_wave++;
        this.wave3 = true;
        this.RoboCount = 0;
        this.EnemyCount = this.EnemyCount3;
        PlayerPrefs.SetInt("Minimop", 0);
        PlayerPrefs.SetInt("Fuffy", 0);
        PlayerPrefs.SetInt("Drowins", 0);
        PlayerPrefs.SetInt("Viphexs", 0);
        this.ScndWave.GetComponent<BoxCollider>().enabled = false;
        this.ThrdWave.GetComponent<BoxCollider>().enabled = true;
        this.ForthWave.GetComponent<BoxCollider>().enabled = false;
        PlayerPrefs.SetInt("WaveDestroy", 0);
        this.ThirdWave = 1;
        PlayerPrefs.SetInt("thrdWave", this.ThirdWave);
      }
    }
    // Final Destro_Bad: once wave 3 is fully spawned, PresentTimer runs past 15 seconds and one
    // appears at one of the first four points, chosen again every frame until then. FourthWave
    // stops repeats, and this spawn does not wait for "WaveDestroy".
    if (PlayerPrefs.GetInt("LevelNum") == 10 || PlayerPrefs.GetInt("LevelNum") == 15 || PlayerPrefs.GetInt("LevelNum") == 18 || PlayerPrefs.GetInt("LevelNum") == 20 || PlayerPrefs.GetInt("LevelNum") > 20)
    {
      if (this.RoboCount == this.EnemyCount && this.SecondWave == 1 && this.ThirdWave == 1 && this.FourthWave == 0)
      {
        this.PresentTimer += Time.deltaTime;
        this.RoboPos = this.Roboposition[UnityEngine.Random.Range(0, 4)].transform.position;
        if (this.PresentTimer > 15f)
        {
          Instantiate(Resources.Load("Destro_Bad"), this.RoboPos, Quaternion.identity);
          this.FourthWave = 1;
        }
      }
    }
    // Mid-level Destro_Bad: once wave 2 is fully spawned, it appears after 12 seconds and sets
    // MidWave, which unlocks the wave-3 switch. && binds tighter than ||, so the "WaveDestroy"
    // check applies only to level 25.
    if (PlayerPrefs.GetInt("LevelNum") == 13 || PlayerPrefs.GetInt("LevelNum") == 21 || PlayerPrefs.GetInt("LevelNum") == 22 || PlayerPrefs.GetInt("LevelNum") == 23 || PlayerPrefs.GetInt("LevelNum") == 24 || PlayerPrefs.GetInt("LevelNum") == 25 && PlayerPrefs.GetInt("WaveDestroy") >= this.EnemyCount)
    {
      if (this.RoboCount == this.EnemyCount && this.SecondWave == 1 && this.ThirdWave == 0 && this.MidWave == 0)
      {
        this.PresentTimer += Time.deltaTime;
        this.RoboPos = this.Roboposition[UnityEngine.Random.Range(0, 4)].transform.position;
        if (this.PresentTimer > 12f)
        {
          Instantiate(Resources.Load("Destro_Bad"), this.RoboPos, Quaternion.identity);
          this.MidWave = 1;
        }
      }
    }
  }

  /// <summary>
  /// Spawns one cube at a random point if the wave has room, counts it, and saves the point as
  /// "Index".
  /// </summary>
  private void SingleRobo()
  {
    for (int i = 0; i < 1; i++)
    {
      if (this.RoboCount < this.EnemyCount)
      {
        if (PlayerPrefs.GetInt("LevelNum") <= 32)
        {
          this.Index = UnityEngine.Random.Range(0, 4);
          // A roll equal to the last saved point is shifted by one before use, so no point is used
          // twice in a row.
          if (PlayerPrefs.GetInt("Index") == this.Index)
          {
            // Indices 0-2 move up and 3 moves down, so the result stays within the first four
            // points; for example, a last point of 3 and a roll of 3 gives 2.
            if (this.Index == 0 || this.Index == 1 || this.Index == 2)
            {
              this.Index++;
            }
            else if (this.Index == 3)
            {
              this.Index--;
            }
          }
        }
        if (PlayerPrefs.GetInt("LevelNum") > 32)
        {
          this.Index = UnityEngine.Random.Range(0, 6);
          if (PlayerPrefs.GetInt("Index") == this.Index)
          {
            if (this.Index == 0 || this.Index == 1 || this.Index == 2)
            {
              this.Index++;
            }
            if (this.Index == 3 || this.Index == 4 || this.Index == 5)
            {
              this.Index--;
            }
          }
        }
        // "Index" is saved after every spawn, so the no-repeat rule also holds across calls,
        // waves, levels and DoubleRobo.
        this.RoboPos = this.Roboposition[this.Index].transform.position;
        Instantiate(Resources.Load("SingleCube"), this.RoboPos, Quaternion.identity);
        this.RoboCount++;
        PlayerPrefs.SetInt("Index", this.Index);
      }
    }
  }

  /// <summary>
  /// Spawns a burst of one or two cubes, choosing each point the same way SingleRobo does.
  /// </summary>
  private void DoubleRobo()
  {
    // Random.Range(1, 3) gives 1 or 2, and a roll equal to the saved "DobCubes" is flipped. As a
    // result, bursts alternate: a 1 is followed by a 2, and a 2 by a 1.
    this.DoubleCubes = UnityEngine.Random.Range(1, 3);
    if (PlayerPrefs.GetInt("DobCubes") == this.DoubleCubes)
    {
      if (this.DoubleCubes == 1)
      {
        this.DoubleCubes++;
      }
      else
      {
        this.DoubleCubes--;
      }
    }
    for (int i = 0; i < this.DoubleCubes; i++)
    {
      // Each cube checks the wave size on its own, so a burst of 2 with one slot left spawns only
      // one.
      if (this.RoboCount < this.EnemyCount)
      {
        if (PlayerPrefs.GetInt("LevelNum") <= 32)
        {
          this.Index = UnityEngine.Random.Range(0, 4);
          if (PlayerPrefs.GetInt("Index") == this.Index)
          {
            if (this.Index == 0 || this.Index == 1 || this.Index == 2)
            {
              this.Index++;
            }
            else if (this.Index == 3)
            {
              this.Index--;
            }
          }
        }
        if (PlayerPrefs.GetInt("LevelNum") > 32)
        {
          this.Index = UnityEngine.Random.Range(0, 6);
          if (PlayerPrefs.GetInt("Index") == this.Index)
          {
            if (this.Index == 0 || this.Index == 1 || this.Index == 2)
            {
              this.Index++;
            }
            if (this.Index == 3 || this.Index == 4 || this.Index == 5)
            {
              this.Index--;
            }
          }
        }
        this.RoboPos = this.Roboposition[this.Index].transform.position;
        Instantiate(Resources.Load("SingleCube"), this.RoboPos, Quaternion.identity);
        this.RoboCount++;
        PlayerPrefs.SetInt("Index", this.Index);
        PlayerPrefs.SetInt("DobCubes", this.DoubleCubes);
      }
    }
  }
}
