/*
 * Spawns "GoodRobo" prefabs at one of four spawn markers on a timer, up to a cap that depends on
 * the level. Start resets the "GoodRobo_C" counter in PlayerPrefs to zero, finds the markers
 * "gdpose0" to "gdpose3", and picks the cap from "LevelNum". Update runs Gen_GoodRobo only when
 * LevelNum is 6 or more. Gen_GoodRobo adds up elapsed time, spawns once the total passes a random
 * threshold, and writes the running count back to PlayerPrefs.
 */
using UnityEngine;

public class GoodRbo_init : MonoBehaviour {
    public float Timemachanism = 0F;
    private Vector3 GoodRoboPosition;
    public GameObject[] GameObjectPosition = new GameObject[4];
    public int GoodRobo_Count;
    public int Count = 0;
    // Use this for initialization
   
    void Start () {
        PlayerPrefs.SetInt("GoodRobo_C", 0);
        for(int i = 0; i< 4; i++)
        {
         GameObjectPosition[i] = GameObject.Find("gdpose" + i);
         
        }
        // These checks don't overlap. A level not listed keeps whatever GoodRobo_Count already
        // holds, which is the inspector value.
        if(PlayerPrefs.GetInt("LevelNum") == 6 || PlayerPrefs.GetInt("LevelNum") == 7)
        {
            GoodRobo_Count = 2;
        }
        if (PlayerPrefs.GetInt("LevelNum") == 15 || PlayerPrefs.GetInt("LevelNum") == 19 || PlayerPrefs.GetInt("LevelNum") == 20 || PlayerPrefs.GetInt("LevelNum") == 21 || PlayerPrefs.GetInt("LevelNum") == 22)
        {
            GoodRobo_Count = 6;
        }
        if (PlayerPrefs.GetInt("LevelNum") == 9 || PlayerPrefs.GetInt("LevelNum") == 10 || PlayerPrefs.GetInt("LevelNum") == 13 || PlayerPrefs.GetInt("LevelNum") == 14 || PlayerPrefs.GetInt("LevelNum") == 17 || PlayerPrefs.GetInt("LevelNum") == 18)
        {
            GoodRobo_Count = 5;
        }
        if (PlayerPrefs.GetInt("LevelNum") == 11 || PlayerPrefs.GetInt("LevelNum") == 12 || PlayerPrefs.GetInt("LevelNum") == 16)
        {
            GoodRobo_Count = 4;
        }
        if(PlayerPrefs.GetInt("LevelNum") == 8)
        {
            GoodRobo_Count = 3;
        }
        if(PlayerPrefs.GetInt("LevelNum") == 23)
        {
            GoodRobo_Count = 7;
        }
        if (PlayerPrefs.GetInt("LevelNum") == 24 || PlayerPrefs.GetInt("LevelNum") == 25)
        {
            GoodRobo_Count = 8;
        }
	}
	
	// Update is called once per frame
	void Update () {
        if(PlayerPrefs.GetInt("LevelNum") >= 6)
        Gen_GoodRobo();
	}

    void Gen_GoodRobo()
    {
        Timemachanism += Time.deltaTime;
        // The loop starts at the stored count, so its body stops running once "GoodRobo_C" reaches
        // GoodRobo_Count. It can spawn at most once per frame, because the timer resets to 0 and
        // the next threshold is at least 20.
        for (int j = PlayerPrefs.GetInt("GoodRobo_C"); j < GoodRobo_Count; j++)
        {
            // The integer overload of Random.Range returns 20 to 24, drawn again on every check.
            // For example, with the timer at 22.5 a draw of 20, 21 or 22 spawns a robot, and 23 or
            // 24 waits.
            if(Timemachanism > Random.Range(20,25))
            {
                Timemachanism = 0.0F;
                    // Count belongs to this component, and writing it to "GoodRobo_C" is what
                    // moves the loop's starting index forward.
                    Count++;
                    PlayerPrefs.SetInt("GoodRobo_C", Count);
                    int num = Random.Range(0, 4);
               GoodRoboPosition = GameObjectPosition[num].gameObject.transform.position;
               Instantiate(Resources.Load("GoodRobo"), GoodRoboPosition, Quaternion.Euler(0, 180, 0));
                
            }

        }
    }
}
