/*
 * Spawns the enemies of the current level in timed stages and then raises a win or lose panel.
 * Each frame Update reads the level from PlayerPrefs "LevelNum" and advances two clocks. When a
 * stage's clock and counter conditions hold, it starts Minimop_Insta or Fuffy_Insta. Each
 * coroutine places one enemy and raises the counters that later stages check. PlayerPrefs "Index"
 * and "Index2" remember the last spawn point, and "Died" and "Destry", zeroed in Start, are
 * compared with EnemCount to end the level.
 */
using UnityEngine;
using System.Collections;

public class RoboIntianting : MonoBehaviour 
{
	public GameObject[] RoboPrefab;
	public GameObject DragMiniToGenerate;
	public GameObject TargetObject;
	public GameObject DragFuffy;
	public GameObject ScndWave, ThrdWave, ForthWave;
	/// <summary>
	/// Spawn points; the coroutines index this with 0 to 3, so all four entries must be set.
	/// </summary>
	public GameObject[] gposition = new GameObject [4];

	Vector3 vposition;

	public float timer,timer_sec;
	/// <summary>
	/// Robo spawn clock. A later stage sets it back to two seconds under its threshold rather than
	/// to zero, which fixes the gap: level 2 stage 2 resets it to 10 and fires again once it passes
	/// 12.
	/// </summary>
	public float TIMER222;
	/// <summary>
	/// Fuffy spawn clock, run like TIMER222 with its own thresholds; for example 11.431 - 9.6 gives
	/// about 1.8 s between stage-2 Fuffies.
	/// </summary>
	public float TimerFufy;

	private Vector3 spawnPosition;


	private int index ;
	private int num;
	private int hazardCount1;
	private int startWait;
	private int spawnWait;
	private int waveWait;

	private int index2;

	/// <summary>
	/// Never assigned here, so it stays 0 and every spawn overwrites slot 0 of RoboPrefab.
	/// </summary>
	private int ArrayNumber;

	/// <summary>
	/// insta_Count counts every robo. insta_Count2 to 4 are zeroed by each spawn of earlier stages,
	/// and the coroutine raises them only after its yield, so right after a stage's last spawn the
	/// next counter holds 1.
	/// </summary>
	private int insta_Count;
	private int insta_Count2;
	private int insta_Count3;
	private int insta_Count4;

	private int insta_FufyCount;
	private int insta_FufyCount2;
	private int insta_FufyCount3;
	private int insta_FufyCount4;


	/// <summary>
	/// Set each frame by the level branch; the stage limits of that level add up to it.
	/// </summary>
	private int EnemCount;
	private int FuffyCount;
	private bool timer5;

	// Use this for initialization
	void Start () 

	{
		// Replaces any array set in the Inspector with ten empty slots.
		RoboPrefab = new GameObject[10];
		// Zeroed so the end-of-level checks at the bottom of Update start from a fresh count.
		PlayerPrefs.SetInt ("Died",0);
		PlayerPrefs.SetInt ("Destry",0);
	}

	// Update is called once per frame
	void Update () 
	{
		TIMER222 += Time.deltaTime;
		TimerFufy += Time.deltaTime;

		if (PlayerPrefs.GetInt("LevelNum") == 1)
		{
			EnemCount = 10;
			// Robo 1 comes when the clock passes 2, and the clock resets to 0. Robo 2 comes when
			// it passes 4, with no reset. After that the third branch sets the clock back to 4 at
			// each spawn, so one robo comes every 2 s until insta_Count reaches 10.
			if(TIMER222 > 2 && insta_Count < 1){
				
				StartCoroutine(Minimop_Insta());
				TIMER222 = 0;
				insta_Count2 = 0;
			}
			if(TIMER222 > 4 && insta_Count < 2){
				
				StartCoroutine(Minimop_Insta());
				insta_Count2 = 0;
			}
			
			if(TIMER222 > 6 && insta_Count < 10){
				
				StartCoroutine(Minimop_Insta());
				TIMER222 = 4;
				insta_Count2 = 0;
			}
		}

		if (PlayerPrefs.GetInt("LevelNum") == 2)
		{
			EnemCount = 36;
			// Nine robos come 2 s apart. insta_Count2 then holds 1, so stage 2's limit of 13
			// allows 12 spawns, and stage 3's limit of 16 allows 15: 9 + 12 + 15 = 36.
			if(TIMER222 > 2 && insta_Count < 9){
				StartCoroutine(Minimop_Insta());
				TIMER222 = 0;
				insta_Count2 = 0;
			}
			
			// The clock is left near 0 by stage 1, so stage 2 opens about 12 s after the last
			// stage-1 robo. It then spawns every 2 s and shows ScndWave.
			if(insta_Count > 8 && TIMER222 > 12 && insta_Count2 < 13){
				StartCoroutine(Minimop_Insta());
				TIMER222 = 10;
				insta_Count3 = 0;
				ScndWave.gameObject.SetActive(true);
			}
			
			
			// Opens after a 5 s gap, while the clock climbs from 10 to past 15, and swaps ScndWave
			// for ThrdWave.
			if(insta_Count2 > 12 && TIMER222 > 15 && insta_Count3 < 16){
				
				StartCoroutine(Minimop_Insta());
				TIMER222 = 13;
				ThrdWave.gameObject.SetActive(true);
				ScndWave.gameObject.SetActive(false);
			}
		}
		
		
		if (PlayerPrefs.GetInt("LevelNum") == 3)
		{
			// Stage limits, each counted from 1 as in level 2: robos 8 + 10 + 12 and Fuffies 4 + 6
			// + 8, which makes 48.
			EnemCount = 48;
			// Robos Wave
			if(TIMER222 > 2 && insta_Count < 8){
				StartCoroutine(Minimop_Insta());
				TIMER222 = 0;
				insta_Count2 = 0;
			}
			
			
			// Fuffy Wave
			if(TimerFufy > 2.831f && insta_FufyCount < 4){
				StartCoroutine(Fuffy_Insta());
				TimerFufy = 0;
				insta_FufyCount2 = 0;
				insta_FufyCount3 = 0;
			}
			
			
			// Robos + Fuffy Wave 2
			// Robos
			if(insta_Count > 7 && insta_FufyCount > 3 && TIMER222 > 12 && insta_Count2 < 11){
				
				// In this level a later stage needs both kinds to have finished the previous
				// stage, so the robo and Fuffy streams move on together.
				StartCoroutine(Minimop_Insta());
				TIMER222 = 10;
				insta_Count3 = 0;
				ScndWave.gameObject.SetActive(true);
			}
			
			
			// Fuffy
			if(insta_FufyCount > 3 && insta_Count > 7 && TimerFufy > 11.431 && insta_FufyCount2 < 7){
				
				StartCoroutine(Fuffy_Insta());
				TimerFufy = 9.6f;
				insta_FufyCount3 = 0;
				ScndWave.gameObject.SetActive(true);
			}
			
			
			// Robos + Fuffy Wave 3
			// Robos
			if(insta_Count2 > 10 && insta_FufyCount2 > 6 && TIMER222 > 25 && insta_Count3 < 13){
				
				StartCoroutine(Minimop_Insta());
				TIMER222 = 23;
				ThrdWave.gameObject.SetActive(true);
				ScndWave.gameObject.SetActive(false);
			}
			
			
			// Fuffy
			if(insta_FufyCount2 > 6 && insta_Count2 > 10 && TimerFufy > 26.431 && insta_FufyCount3 < 9){
				
				StartCoroutine(Fuffy_Insta());
				TimerFufy = 24.6f;
				ThrdWave.gameObject.SetActive(true);
				ScndWave.gameObject.SetActive(false);
			}
		}
		
		if (PlayerPrefs.GetInt("LevelNum") == 4)
		{
			// Here robo and Fuffy stages move on independently: robos 8 + 9 + 8 and Fuffies 5 + 5
			// + 6, which makes 41.
			EnemCount = 41;
			// Robos Wave
			if(TIMER222 > 2 && insta_Count < 8){
				StartCoroutine(Minimop_Insta());
				TIMER222 = 0;
				insta_Count2 = 0;
			}
			
			
			// Fuffy Wave
			if(TimerFufy > 2.831f && insta_FufyCount < 5){
				StartCoroutine(Fuffy_Insta());
				TimerFufy = 0;
				insta_FufyCount2 = 0;
				insta_FufyCount3 = 0;
			}
			
			
			// Robos + Fuffy Wave 2
			// Robos
			if(insta_Count > 7 && TIMER222 > 12 && insta_Count2 < 10){
				
				StartCoroutine(Minimop_Insta());
				TIMER222 = 10;
				insta_Count3 = 0;
				ScndWave.gameObject.SetActive(true);
			}
			
			
			// Fuffy
			if(insta_FufyCount > 4 && TimerFufy > 11.431 && insta_FufyCount2 < 6){
				
				StartCoroutine(Fuffy_Insta());
				TimerFufy = 9.6f;
				insta_FufyCount3 = 0;
				ScndWave.gameObject.SetActive(true);
			}
			
			
			// Robos + Fuffy Wave 3
			// Robos
			if(insta_Count2 > 9 && TIMER222 > 15 && insta_Count3 < 9){
				
				StartCoroutine(Minimop_Insta());
				TIMER222 = 13;
				ThrdWave.gameObject.SetActive(true);
				ScndWave.gameObject.SetActive(false);
			}
			
			
			// Fuffy
			if(insta_FufyCount2 > 5 && TimerFufy > 16.431 && insta_FufyCount3 < 7){
				
				StartCoroutine(Fuffy_Insta());
				TimerFufy = 14.6f;
				ThrdWave.gameObject.SetActive(true);
				ScndWave.gameObject.SetActive(false);
			}
		}

		if (PlayerPrefs.GetInt("LevelNum") == 5)
		{
			// Four stages of each kind: robos 10 + 11 + 8 + 12 and Fuffies 4 + 7 + 7 + 8, which
			// makes 67. Each spawn zeroes the counters of all later stages.
			EnemCount = 67;
			// Robos Wvae 1
			if(TIMER222 > 2 && insta_Count < 10){
				StartCoroutine(Minimop_Insta());
				TIMER222 = 0;
				insta_Count2 = 0;
				insta_Count3 = 0;
				insta_Count4 = 0;
			}
			
			// Fuffy Wave 1
			if(TimerFufy > 2.331f && insta_FufyCount < 4){
				StartCoroutine(Fuffy_Insta());
				TimerFufy = 0;
				insta_FufyCount2 = 0;
				insta_FufyCount3 = 0;
				insta_FufyCount4 = 0;
			}
			
			
			// Wravw 2
			// Robos
			if(insta_Count > 9 && TIMER222 > 12 && insta_Count2 < 12){
				
				StartCoroutine(Minimop_Insta());
				TIMER222 = 10;
				insta_Count3 = 0;
				insta_Count4 = 0;
				ScndWave.gameObject.SetActive(true);
			}
			
			
			// Fuffy 
			if(insta_FufyCount > 3 && TimerFufy > 11.431 && insta_FufyCount2 < 8){
				
				StartCoroutine(Fuffy_Insta());
				TimerFufy = 9.6f;
				insta_FufyCount3 = 0;
				insta_FufyCount4 = 0;
				ScndWave.gameObject.SetActive(true);
			}



			// Wavw 3
			// Robos
			if(insta_Count2 > 11 && TIMER222 > 15 && insta_Count3 < 9){
				
				StartCoroutine(Minimop_Insta());
				TIMER222 = 13;
				insta_Count4 = 0;
				ThrdWave.gameObject.SetActive(true);
				ScndWave.gameObject.SetActive(false);
			}
			
			// Fuffy 
			if(insta_FufyCount2 > 7 && TimerFufy > 16.431 && insta_FufyCount3 < 8){

				StartCoroutine(Fuffy_Insta());
				TimerFufy = 14.6f;
				insta_FufyCount4 = 0;
				ThrdWave.gameObject.SetActive(true);
				ScndWave.gameObject.SetActive(false);
			}


			// Wave 4
			// Robos
			if(insta_Count3 > 8 && TIMER222 > 20 && insta_Count4 < 13){
				
				StartCoroutine(Minimop_Insta());
				TIMER222 = 18;
				ForthWave.gameObject.SetActive(true);
				ThrdWave.gameObject.SetActive(false);
				ScndWave.gameObject.SetActive(false);
			}
			
			// Fuffy 
			if(insta_FufyCount3 > 7 && TimerFufy > 20.431 && insta_FufyCount4 < 9){
				
				StartCoroutine(Fuffy_Insta());
				// The last Fuffy stage resets the clock to 16.6 and fires above 20.431, about 3.8
				// s apart.
				TimerFufy = 16.6f;
				ForthWave.gameObject.SetActive(true);
				ScndWave.gameObject.SetActive(false);
				ThrdWave.gameObject.SetActive(false);
			}
		}

		// Win only when both counters equal EnemCount.
		if (PlayerPrefs.GetInt ("Destry") == EnemCount && PlayerPrefs.GetInt ("Died") == EnemCount) {
			SpringPanel.Begin (GameObject.Find ("LevelCompleted"), new Vector3 (0, 0, 0), 3);
		}
			// Lose when "Destry" reaches EnemCount while "Died" is still below it.
			if (PlayerPrefs.GetInt ("Destry") == EnemCount && PlayerPrefs.GetInt ("Died") < EnemCount) {
				SpringPanel.Begin (GameObject.Find ("LevelFail"), new Vector3 (0, 0, 0), 3);
			}
		Debug.Log (PlayerPrefs.GetInt ("Died"));
	}
	
	IEnumerator Minimop_Insta()
	{
		yield return new WaitForSeconds (0);
		// With int bounds Random.Range excludes the upper bound, so this gives a spawn point from
		// 0 to 3.
		index = UnityEngine.Random.Range(0, 4);

		// A roll that repeats the stored point moves up one, or from 3 down to 2. For example, if
		// the last point was 1 and the roll is 1, the robo uses 2.
		if (PlayerPrefs.GetInt ("Index") == index) {
			if(index == 0 || index == 1 || index == 2)
			{
				index++;
			}
			else if(index == 3)
			{
				index--;
			}
		}
		vposition = gposition[index].transform.position;
		// Loads the "Robo0" prefab from Resources and spawns it turned 180 degrees about Y.
		RoboPrefab [ArrayNumber] =  Instantiate (Resources.Load ("Robo0"), vposition, Quaternion.Euler (0, 180, 0)) as GameObject;
		// num is shared with Fuffy_Insta, so every spawned enemy gets a distinct "Robo" name.
		RoboPrefab[ArrayNumber].gameObject.name = "Robo" + num;
		PlayerPrefs.SetInt ("Index", index);
		num = num + 1;
		// Schedules removal of the instance 1500 seconds later.
		Destroy(RoboPrefab[ArrayNumber], 1500);
		insta_Count++;
		insta_Count2++;
		insta_Count3++;
		insta_Count4++;
	}

	
	IEnumerator Fuffy_Insta()
	{
		yield return new WaitForSeconds (0);
		// Picks the point the same way as Minimop_Insta but remembers it under "Index2", so robos
		// and Fuffies avoid repeats separately.
		index2 = UnityEngine.Random.Range(0, 4);

		if (PlayerPrefs.GetInt ("Index2") == index2) {
			if(index2 == 0 || index2 == 1 || index2 == 2)
			{
				index2++;
			}
			else if(index2 == 3)
			{
				index2--;
			}
		}
		vposition = gposition[index2].transform.position;
		// Fuffies share the RoboPrefab slot and the "Robo" name prefix with robos.
		RoboPrefab [ArrayNumber] =  Instantiate (Resources.Load ("Fuffy"), vposition, Quaternion.Euler (0, 180, 0)) as GameObject;
		RoboPrefab[ArrayNumber].gameObject.name = "Robo" + num;
		num = num + 1;
		Destroy(RoboPrefab[ArrayNumber], 1500);

		// for ordering
		PlayerPrefs.SetInt ("Index2", index2);
		
		// for counting
		insta_FufyCount++;
		insta_FufyCount2++;
		insta_FufyCount3++;
		insta_FufyCount4++;
	}
}
