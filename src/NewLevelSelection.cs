/*
 * Runs the level-select screen. Start applies the BgMusic mute setting and sums the saved
 * per-level medal counts into five world totals shown out of 15. It then tints earned medals and
 * unlocks buttons up to FinalLevelNum, and Update raises FinalLevelNum whenever LevelNum exceeds
 * it. Each LevelSelN handler runs only once FinalLevelNum reaches N, then saves LevelNum and the
 * scene name under LevelToLoad and opens Loading_page. Levels 1-5 map to Level_3, 6-10 to
 * 2nd_World, 11-15 to 3rd_World, 16-20 to 4th_World and 21-25 to 5th_World.
 */
using UnityEngine;

public class NewLevelSelection : MonoBehaviour
{
	/// <summary>
	/// Holds the level number last chosen, written to PlayerPrefs as LevelNum.
	/// </summary>
	public int LevelNum;
	public int LevelCompleted;
	public int LevelSelected;
	/// <summary>
	/// Opaque white, assigned to each earned medal sprite by MedalDisplay.
	/// </summary>
	public Color Dull =new Color32(255,255,255,255);
	
	/// <summary>
	/// World totals start at 0 and are summed once in Start from the Medals keys.
	/// </summary>
	public int World1Medals;
	public int World2Medals;
	public int World3Medals;
	public int World4Medals;
	public int World5Medals;
	
	public GameObject W1_Medals;
	public GameObject W2_Medals;
	public GameObject W3_Medals;
	public GameObject W4_Medals;
	public GameObject W5_Medals;
	
	public GameObject LevelSection_bg;
	
	void Start()
	{
		// BgMusic 0 means music plays; any other value mutes the level-select background audio.
		if(PlayerPrefs.GetInt("BgMusic") == 0)
		{
			LevelSection_bg.GetComponent<AudioSource>().audio.mute = false;
		}else{
			LevelSection_bg.GetComponent<AudioSource>().audio.mute = true;
		}
		
		// World 1 sums six keys, Medals0 to Medals5; the other worlds sum five keys each (6-10,
		// 11-15, 16-20, 21-25), and unset keys count as 0.
		for(int loop = 0 ; loop < 6; loop++)
		{	
			World1Medals =World1Medals + PlayerPrefs.GetInt("Medals"+loop);
		}
		
		for(int loop = 6 ; loop < 11; loop++)
		{	
			World2Medals = World2Medals+ PlayerPrefs.GetInt("Medals"+loop);
		}
		
		for(int loop = 11 ; loop < 16; loop++)
		{	
			World3Medals = World3Medals+ PlayerPrefs.GetInt("Medals"+loop);
		}
		
		for(int loop = 16 ; loop < 21; loop++)
		{	
			World4Medals = World4Medals+ PlayerPrefs.GetInt("Medals"+loop);
		}
		
		for(int loop = 21 ; loop < 26; loop++)
		{	
			World5Medals = World5Medals+ PlayerPrefs.GetInt("Medals"+loop);
		}
		
		
		// The denominator is fixed at 15; a total of 7 shows as "7/15".
		W1_Medals.GetComponent<UILabel>().text = World1Medals + "/" + 15;
		W2_Medals.GetComponent<UILabel>().text = World2Medals + "/" + 15;
		W3_Medals.GetComponent<UILabel>().text = World3Medals + "/" + 15;
		W4_Medals.GetComponent<UILabel>().text = World4Medals + "/" + 15;
		W5_Medals.GetComponent<UILabel>().text = World5Medals + "/" + 15;
		
		// Both calls use the highest level reached, so only buttons up to that level are touched.
		MedalDisplay(PlayerPrefs.GetInt("FinalLevelNum"));
		Unlocking(PlayerPrefs.GetInt("FinalLevelNum"));
	}
	
	void Update()
	{
		// Runs every frame so FinalLevelNum tracks the highest LevelNum ever saved; for example
		// LevelNum 7 over FinalLevelNum 6 raises it to 7.
		if(PlayerPrefs.GetInt("LevelNum")>PlayerPrefs.GetInt("FinalLevelNum"))
		{
			PlayerPrefs.SetInt("FinalLevelNum" , PlayerPrefs.GetInt("LevelNum"));
		}
	}
	
	public void MedalDisplay(int FinalMedalDisplay)
	{
		// For each level 1 to N, the first K medal children of LevelButt_n are tinted, where K is
		// that level's Medals count; Medals3 = 2 tints Medal1 and Medal2. An argument of 0 does
		// nothing.
		for(int loop = 1 ; loop <= FinalMedalDisplay ;loop++)
		{
			for(int loop2 = 1 ; loop2 <= PlayerPrefs.GetInt("Medals"+loop);loop2++)
			{
				GameObject.Find("LevelButt_"+loop).transform.FindChild("Medal"+loop2).GetComponent<UISprite>().color = Dull;
			}
		}
	}
	
	public void Unlocking(int UnlockedLevel)
	{
		// For buttons 1 to N, this hides the fifth child's sprite and raises the "No" label depth
		// to 3.
		for(int loop = 1 ; loop <= UnlockedLevel ;loop++)
		{
			GameObject.Find("LevelButt_"+loop).transform.GetChild(4).GetComponent<UISprite>().enabled = false;
			GameObject.Find("LevelButt_"+loop).transform.FindChild("No").GetComponent<UILabel>().depth = 3;
		}
	}
	
	/// <summary>
	/// Level 1 has no unlock check and can always be chosen.
	/// </summary>
	public void LevelSel1()
	{
		LevelNum = 1;
		PlayerPrefs.SetInt("LevelNum" , LevelNum);
		PlayerPrefs.SetString("LevelToLoad" , "Level_3");
		Application.LoadLevel("Loading_page");
	}
	
	public void LevelSel2()
	{
		// The gate FinalLevelNum > N-1 means level N opens once FinalLevelNum is at least N; with
		// FinalLevelNum 5, levels 1-5 load and 6 does not.
		if(PlayerPrefs.GetInt("FinalLevelNum") > 1)
		{
			LevelNum = 2;
			PlayerPrefs.SetInt("LevelNum" , LevelNum);
			PlayerPrefs.SetString("LevelToLoad" , "Level_3");
			Application.LoadLevel("Loading_page");
		}
	}
	
	public void LevelSel3()
	{
		if(PlayerPrefs.GetInt("FinalLevelNum") > 2)
		{
			LevelNum = 3;
			PlayerPrefs.SetInt("LevelNum" , LevelNum);
			PlayerPrefs.SetString("LevelToLoad" , "Level_3");
			Application.LoadLevel("Loading_page");
		}
	}
	
	public void LevelSel4()
	{
		if(PlayerPrefs.GetInt("FinalLevelNum") > 3)
		{
			LevelNum = 4;
			PlayerPrefs.SetInt("LevelNum" , LevelNum);
			PlayerPrefs.SetString("LevelToLoad" , "Level_3");
			Application.LoadLevel("Loading_page");
		}
		
	}
	
	public void LevelSel5()
	{
		if(PlayerPrefs.GetInt("FinalLevelNum") > 4)
		{
			LevelNum = 5;
			PlayerPrefs.SetInt("LevelNum" , LevelNum);
			PlayerPrefs.SetString("LevelToLoad" , "Level_3");
			Application.LoadLevel("Loading_page");
		}
	}
	
	public void LevelSel6()
	{
		if(PlayerPrefs.GetInt("FinalLevelNum") > 5)
		{
			LevelNum = 6;
			PlayerPrefs.SetInt("LevelNum" , LevelNum);
			// Levels 6-10 load 2nd_World.
			PlayerPrefs.SetString("LevelToLoad" , "2nd_World");
			Application.LoadLevel("Loading_page");
		}
		
	}
	
	public void LevelSel7()
	{
		if(PlayerPrefs.GetInt("FinalLevelNum") > 6)
		{
			LevelNum = 7;
			PlayerPrefs.SetInt("LevelNum" , LevelNum);
			PlayerPrefs.SetString("LevelToLoad" , "2nd_World");
			Application.LoadLevel("Loading_page");
		}
		
	}
	
	public void LevelSel8()
	{
		if(PlayerPrefs.GetInt("FinalLevelNum") > 7)
		{
			LevelNum = 8;
			PlayerPrefs.SetInt("LevelNum" , LevelNum);
			PlayerPrefs.SetString("LevelToLoad" , "2nd_World");
			Application.LoadLevel("Loading_page");
		}
	}
	
	public void LevelSel9()
	{
		if(PlayerPrefs.GetInt("FinalLevelNum") > 8)
		{
			LevelNum = 9;
			PlayerPrefs.SetInt("LevelNum" , LevelNum);
			PlayerPrefs.SetString("LevelToLoad" , "2nd_World");
			Application.LoadLevel("Loading_page");
		}
	}
	
	public void LevelSel10()
	{
		if(PlayerPrefs.GetInt("FinalLevelNum") > 9)
		{
			LevelNum = 10;
			PlayerPrefs.SetInt("LevelNum" , LevelNum);
			PlayerPrefs.SetString("LevelToLoad" , "2nd_World");
			Application.LoadLevel("Loading_page");
		}
	}
	
	public void LevelSel11()
	{
		if(PlayerPrefs.GetInt("FinalLevelNum") > 10)
		{
			LevelNum = 11;
			PlayerPrefs.SetInt("LevelNum" , LevelNum);
			// Levels 11-15 load 3rd_World.
			PlayerPrefs.SetString("LevelToLoad" , "3rd_World");
			Application.LoadLevel("Loading_page");
		}
	}
	
	public void LevelSel12()
	{
		if(PlayerPrefs.GetInt("FinalLevelNum") > 11)
		{
			LevelNum = 12;
			PlayerPrefs.SetInt("LevelNum" , LevelNum);
			PlayerPrefs.SetString("LevelToLoad" , "3rd_World");
			Application.LoadLevel("Loading_page");
		}
		
	}
	
	public void LevelSel13()
	{
		if(PlayerPrefs.GetInt("FinalLevelNum") > 12)
		{
			LevelNum = 13;
			PlayerPrefs.SetInt("LevelNum" , LevelNum);
			PlayerPrefs.SetString("LevelToLoad" , "3rd_World");
			Application.LoadLevel("Loading_page");
		}
		
	}
	
	public void LevelSel14()
	{
		if(PlayerPrefs.GetInt("FinalLevelNum") > 13)
		{
			LevelNum = 14;
			PlayerPrefs.SetInt("LevelNum" , LevelNum);
			PlayerPrefs.SetString("LevelToLoad" , "3rd_World");
			Application.LoadLevel("Loading_page");
		}
		
	}
	
	public void LevelSel15()
	{
		if(PlayerPrefs.GetInt("FinalLevelNum") > 14)
		{
			LevelNum = 15;
			PlayerPrefs.SetInt("LevelNum" , LevelNum);
			PlayerPrefs.SetString("LevelToLoad" , "3rd_World");
			Application.LoadLevel("Loading_page");
		}
	}
	
	public void LevelSel16()
	{
		if(PlayerPrefs.GetInt("FinalLevelNum") > 15)
		{
			LevelNum = 16;
			PlayerPrefs.SetInt("LevelNum" , LevelNum);
			// Levels 16-20 load 4th_World.
			PlayerPrefs.SetString("LevelToLoad" , "4th_World");
			Application.LoadLevel("Loading_page");
		}
	}
		
	public void LevelSel17()
	{
		if(PlayerPrefs.GetInt("FinalLevelNum") > 16)
		{
			LevelNum = 17;
			PlayerPrefs.SetInt("LevelNum" , LevelNum);
			PlayerPrefs.SetString("LevelToLoad" , "4th_World");
			Application.LoadLevel("Loading_page");
		}
		
	}
	
	public void LevelSel18()
	{
		if(PlayerPrefs.GetInt("FinalLevelNum") > 17)
		{
			LevelNum = 18;
			PlayerPrefs.SetInt("LevelNum" , LevelNum);
			PlayerPrefs.SetString("LevelToLoad" , "4th_World");
			Application.LoadLevel("Loading_page");
		}
		
	}
		
	public void LevelSel19()
	{
		if(PlayerPrefs.GetInt("FinalLevelNum") > 18)
		{
			LevelNum = 19;
			PlayerPrefs.SetInt("LevelNum" , LevelNum);
			PlayerPrefs.SetString("LevelToLoad" , "4th_World");
			Application.LoadLevel("Loading_page");
		}
		
	}
	
	public void LevelSel20()
	{
		if(PlayerPrefs.GetInt("FinalLevelNum") > 19)
		{
			LevelNum = 20;
			PlayerPrefs.SetInt("LevelNum" , LevelNum);
			PlayerPrefs.SetString("LevelToLoad" , "4th_World");
			Application.LoadLevel("Loading_page");
		}
	}
	
	public void LevelSel21()
	{
		if(PlayerPrefs.GetInt("FinalLevelNum") > 20)
		{
			LevelNum = 21;
			PlayerPrefs.SetInt("LevelNum" , LevelNum);
			// Levels 21-25 load 5th_World, which uses the same waypoint set as 4th_World.
			PlayerPrefs.SetString("LevelToLoad" , "5th_World");
			Application.LoadLevel("Loading_page");
		}
	}
	
	public void LevelSel22()
	{
		if(PlayerPrefs.GetInt("FinalLevelNum") > 21)
		{
			LevelNum = 22;
			PlayerPrefs.SetInt("LevelNum" , LevelNum);
			PlayerPrefs.SetString("LevelToLoad" , "5th_World");
			Application.LoadLevel("Loading_page");
		}
		
	}
	
	public void LevelSel23()
	{
		if(PlayerPrefs.GetInt("FinalLevelNum") > 22)
		{
			LevelNum = 23;
			PlayerPrefs.SetInt("LevelNum" , LevelNum);
			PlayerPrefs.SetString("LevelToLoad" , "5th_World");
			Application.LoadLevel("Loading_page");
		}
		
	}
	
	public void LevelSel24()
	{
		if(PlayerPrefs.GetInt("FinalLevelNum") > 23)
		{
			LevelNum = 24;
			PlayerPrefs.SetInt("LevelNum" , LevelNum);
			PlayerPrefs.SetString("LevelToLoad" , "5th_World");
			Application.LoadLevel("Loading_page");
		}
		
	}
		
	public void LevelSel25()
	{
		if(PlayerPrefs.GetInt("FinalLevelNum") > 24)
		{
			LevelNum = 25;
			PlayerPrefs.SetInt("LevelNum" , LevelNum);
			PlayerPrefs.SetString("LevelToLoad" , "5th_World");
			Application.LoadLevel("Loading_page");
		}
	}
}
