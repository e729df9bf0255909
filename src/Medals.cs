/*
 * Grades a finished level's score into a medal and keeps per-level bests in PlayerPrefs. Update
 * watches NewRoboInstantiation.LevelPass; on the first pass it loads the FinalScore key into
 * Final_Score, runs MedalCalc for the current LevelNum, then LevelCompleted, which saves a better
 * score under the LScore key, shows the score on a label and moves LevelNum on. A new best arms a
 * frame counter in Update that later springs the SubmitScore panel on screen. Yes and No spring it
 * back off, and No also restores the time scale. MedalCalc must run before LevelCompleted, because
 * both read LevelNum and LevelCompleted changes it.
 */
using UnityEngine;

public class Medals : MonoBehaviour
{
    /// <summary>
    /// Must carry a UILabel; LevelCompleted writes this run's score into it as plain digits.
    /// </summary>
    public GameObject ScoreAtAccomplish;
    /// <summary>
    /// False from Start until LevelCompleted first runs; while true, Update skips grading and
    /// LevelCompleted does nothing, so LevelNum is advanced at most once per component instance.
    /// </summary>
    private bool once;
    /// <summary>
    /// Indexed by level number, so slots 1 to 25 are the ones MedalCalc writes; each holds the
    /// grade 1, 2 or 3 earned this session, or 0 if that level has not been graded since Start
    /// allocated the array.
    /// </summary>
    public static int[] Medal;
    /// <summary>
    /// Static, so any script can read it; Update reloads it from the FinalScore key on every pass
    /// before grading, so a value set elsewhere is overwritten first.
    /// </summary>
    public static int Final_Score;
    /// <summary>
    /// Grade of the latest graded run, 1 to 3; when the score falls at or below the lowest band it
    /// is not written and keeps whatever it held before.
    /// </summary>
    public static int Temp_final;
	/// <summary>
	/// Panel moved with SpringPanel: to the origin to show it, to y = -500 to hide it.
	/// </summary>
	public GameObject SubmitScore;
	/// <summary>
	/// Counts frames, not seconds, while Submit_Score is set, so the wait before the panel appears
	/// depends on frame rate.
	/// </summary>
	private int Submit_Delay=0;
	/// <summary>
	/// Raised by LevelCompleted only when the run beats the stored best; Update clears it once the
	/// panel has been shown.
	/// </summary>
	private bool Submit_Score;
	
    private void Start()
    {
        // Medal is static, so each new instance's Start replaces the array for every reader; 26
        // slots let index 25 be used directly. Grades from earlier runs survive only in
        // PlayerPrefs.
        Medals.Medal = new int[26];
		// Clearing both flags lets a freshly loaded scene grade and advance once again.
		Submit_Score = false;
		once = false;
		// Cleared here so the flag is true in this scene only after Yes has been pressed.
		RoboAssaultPlayService.funCallOneTime = false;
    }

    /// <summary>
    /// Runs its body once per component instance, guarded by once. Only a higher score is stored
    /// as the mission's LScore, so it holds the best, and arms the submit panel; the label shows
    /// this run's score.
    /// </summary>
    public void LevelCompleted(int LevelNo)
    {
        if (!this.once)
        {
            // PlayerPrefs.GetInt returns 0 for a missing key, so the first positive score counts
            // as a new best; a tie does not. E.g. stored 1500 and a run of 1500 changes nothing
            // and no panel appears, while 1501 is saved and arms the panel.
            if (Medals.Final_Score > PlayerPrefs.GetInt("LScore" + LevelNo))
            {
				Submit_Score = true;
				PlayerPrefs.SetInt("LScore" + LevelNo, Medals.Final_Score);
			}

            // Written on every first call, best or not, so the label always shows this run rather
            // than the stored best.
            this.ScoreAtAccomplish.GetComponent<UILabel>().text = Medals.Final_Score.ToString();
			// Advances the current mission counter. Update grades LevelNum before this point, so
			// the order of those two calls in Update must be kept.
			PlayerPrefs.SetInt("LevelNum", PlayerPrefs.GetInt("LevelNum") + 1);
            // Set last, after LevelNum has moved on; Update reads this flag to skip MedalCalc on
            // later passes.
            this.once = true;
        }
    }
	
	
	/// <summary>
	/// Raises the static flag that Start clears and slides the panel 500 units down with spring
	/// strength 3. Unlike No, it leaves Time.timeScale as it is.
	/// </summary>
	public void Yes(){
		RoboAssaultPlayService.funCallOneTime=true;
		SpringPanel.Begin(SubmitScore,new Vector3(0f,-500f,0f),3f);
		
	}
	/// <summary>
	/// Same slide as Yes without raising the flag, and it sets Time.timeScale back to 1 so the game
	/// runs at normal speed again.
	/// </summary>
	public void No(){
		SpringPanel.Begin(SubmitScore,new Vector3(0f,-500f,0f),3f);
		Time.timeScale=1f;

	}

    /// <summary>
    /// Picks the band for Level_Num and writes grade 3, 2 or 1 to Temp_final and Medal[Level_Num],
    /// then saves the MedalsN key only if the grade beats the saved one, so the saved grade never
    /// goes down. The bands are checked from the top, so a score lands in one band at most. A
    /// Level_Num outside 1 to 25 matches no case and changes nothing, and a score at or below a
    /// level's lowest bound writes nothing at all.
    /// </summary>
    public void MedalCalc(int Level_Num)
    {
        switch (Level_Num)
        {
            // Level 1: 1700 or more gives 3, 1400 to 1699 gives 2, 1001 to 1399 gives 1, and 1000
            // or less gives nothing. E.g. 1500 gives 2.
            case 1:
                if (Medals.Final_Score >= 1700)
                {
                    Medals.Temp_final = 3;
                    Medals.Medal[1] = 3;
                    // Keeps the best grade ever saved. E.g. a saved 3 and a new run graded 2 leave
                    // Medals1 at 3, while Medal[1] and Temp_final still report 2 for this run.
                    if (Medals.Medal[1] > PlayerPrefs.GetInt("Medals1"))
                    {
                        PlayerPrefs.SetInt("Medals1", Medals.Medal[1]);
                    }
                }
                else if (Medals.Final_Score >= 1400 && Medals.Final_Score < 1700)
                {
                    Medals.Temp_final = 2;
                    Medals.Medal[1] = 2;
                    if (Medals.Medal[1] > PlayerPrefs.GetInt("Medals1"))
                    {
                        PlayerPrefs.SetInt("Medals1", Medals.Medal[1]);
                    }
                }
                else if ((Medals.Final_Score < 1400) && (Medals.Final_Score > 1000))
                {
                    // The lower bound is exclusive: a score of exactly 1000 falls through every
                    // branch and grades nothing.
                    Medals.Temp_final = 1;
                    Medals.Medal[1] = 1;
                    if (Medals.Medal[1] > PlayerPrefs.GetInt("Medals1"))
                    {
                        PlayerPrefs.SetInt("Medals1", Medals.Medal[1]);
                    }
                }
                break;

            // Level 2: 2800 or more gives 3, 2400 to 2799 gives 2, 2001 to 2399 gives 1, and 2000
            // or less gives nothing. E.g. 2400 gives 2.
            case 2:
                if (Medals.Final_Score >= 2800)
                {
                    Medals.Temp_final = 3;
                    Medals.Medal[2] = 3;
                    if (Medals.Medal[2] > PlayerPrefs.GetInt("Medals2"))
                    {
                        PlayerPrefs.SetInt("Medals2", Medals.Medal[2]);
                    }
                }
                else if (Medals.Final_Score >= 2400 && Medals.Final_Score < 2800)
                {
                    Medals.Temp_final = 2;
                    Medals.Medal[2] = 2;
                    if (Medals.Medal[2] > PlayerPrefs.GetInt("Medals2"))
                    {
                        PlayerPrefs.SetInt("Medals2", Medals.Medal[2]);
                    }
                }
                else if ((Medals.Final_Score < 2400) && (Medals.Final_Score > 2000))
                {
                    Medals.Temp_final = 1;
                    Medals.Medal[2] = 1;
                    if (Medals.Medal[2] > PlayerPrefs.GetInt("Medals2"))
                    {
                        PlayerPrefs.SetInt("Medals2", Medals.Medal[2]);
                    }
                }
                break;

            // Level 3: 3400 or more gives 3, 3000 to 3399 gives 2, 2601 to 2999 gives 1, and 2600
            // or less gives nothing. E.g. 2999 gives 1.
            case 3:
                if (Medals.Final_Score >= 3400)
                {
                    Medals.Temp_final = 3;
                    Medals.Medal[3] = 3;
                    if (Medals.Medal[3] > PlayerPrefs.GetInt("Medals3"))
                    {
                        PlayerPrefs.SetInt("Medals3", Medals.Medal[3]);
                    }
                }
                else if (Medals.Final_Score >= 3000 && Medals.Final_Score < 3400)
                {
                    Medals.Temp_final = 2;
                    Medals.Medal[3] = 2;
                    if (Medals.Medal[3] > PlayerPrefs.GetInt("Medals3"))
                    {
                        PlayerPrefs.SetInt("Medals3", Medals.Medal[3]);
                    }
                }
                else if ((Medals.Final_Score < 3000) && (Medals.Final_Score > 2600))
                {
                    Medals.Temp_final = 1;
                    Medals.Medal[3] = 1;
                    if (Medals.Medal[3] > PlayerPrefs.GetInt("Medals3"))
                    {
                        PlayerPrefs.SetInt("Medals3", Medals.Medal[3]);
                    }
                }
                break;

            // Level 4: 4000 or more gives 3, 3500 to 3999 gives 2, 3001 to 3499 gives 1, and 3000
            // or less gives nothing.
            case 4:
                if (Medals.Final_Score >= 4000)
                {
                    Medals.Temp_final = 3;
                    Medals.Medal[4] = 3;
                    if (Medals.Medal[4] > PlayerPrefs.GetInt("Medals4"))
                    {
                        PlayerPrefs.SetInt("Medals4", Medals.Medal[4]);
                    }
                }
                else if (Medals.Final_Score >= 3500 && Medals.Final_Score < 4000)
                {
                    Medals.Temp_final = 2;
                    Medals.Medal[4] = 2;
                    if (Medals.Medal[4] > PlayerPrefs.GetInt("Medals4"))
                    {
                        PlayerPrefs.SetInt("Medals4", Medals.Medal[4]);
                    }
                }
                else if ((Medals.Final_Score < 3500) && (Medals.Final_Score > 3000))
                {
                    Medals.Temp_final = 1;
                    Medals.Medal[4] = 1;
                    if (Medals.Medal[4] > PlayerPrefs.GetInt("Medals4"))
                    {
                        PlayerPrefs.SetInt("Medals4", Medals.Medal[4]);
                    }
                }
                break;

            // Level 5: 3800 or more gives 3, 3400 to 3799 gives 2, 3001 to 3399 gives 1, and 3000
            // or less gives nothing. The top band starts below level 4's, so 3900 gives 3 here but
            // only 2 on level 4.
            case 5:
                if (Medals.Final_Score >= 3800)
                {
                    Medals.Temp_final = 3;
                    Medals.Medal[5] = 3;
                    if (Medals.Medal[5] > PlayerPrefs.GetInt("Medals5"))
                    {
                        PlayerPrefs.SetInt("Medals5", Medals.Medal[5]);
                    }
                }
                else if (Medals.Final_Score >= 3400 && Medals.Final_Score < 3800)
                {
                    Medals.Temp_final = 2;
                    Medals.Medal[5] = 2;
                    if (Medals.Medal[5] > PlayerPrefs.GetInt("Medals5"))
                    {
                        PlayerPrefs.SetInt("Medals5", Medals.Medal[5]);
                    }
                }
                else if ((Medals.Final_Score < 3400) && (Medals.Final_Score > 3000))
                {
                    Medals.Temp_final = 1;
                    Medals.Medal[5] = 1;
                    if (Medals.Medal[5] > PlayerPrefs.GetInt("Medals5"))
                    {
                        PlayerPrefs.SetInt("Medals5", Medals.Medal[5]);
                    }
                }
                break;

            // Level 6: 5200 or more gives 3, 4600 to 5199 gives 2, 4001 to 4599 gives 1, and 4000
            // or less gives nothing.
            case 6:
                if (Medals.Final_Score >= 5200)
                {
                    Medals.Temp_final = 3;
                    Medals.Medal[6] = 3;
                    if (Medals.Medal[6] > PlayerPrefs.GetInt("Medals6"))
                    {
                        PlayerPrefs.SetInt("Medals6", Medals.Medal[6]);
                    }
                }
                else if (Medals.Final_Score >= 4600 && Medals.Final_Score < 5200)
                {
                    Medals.Temp_final = 2;
                    Medals.Medal[6] = 2;
                    if (Medals.Medal[6] > PlayerPrefs.GetInt("Medals6"))
                    {
                        PlayerPrefs.SetInt("Medals6", Medals.Medal[6]);
                    }
                }
                else if ((Medals.Final_Score < 4600) && (Medals.Final_Score > 4000))
                {
                    Medals.Temp_final = 1;
                    Medals.Medal[6] = 1;
                    if (Medals.Medal[6] > PlayerPrefs.GetInt("Medals6"))
                    {
                        PlayerPrefs.SetInt("Medals6", Medals.Medal[6]);
                    }
                }
                break;

            // Level 7: 11000 or more gives 3, 9000 to 10999 gives 2, 6001 to 8999 gives 1, and
            // 6000 or less gives nothing. This bronze band is 2999 points wide, wider than on most
            // levels.
            case 7:
                if (Medals.Final_Score >= 11000)
                {
                    Medals.Temp_final = 3;
                    Medals.Medal[7] = 3;
                    if (Medals.Medal[7] > PlayerPrefs.GetInt("Medals7"))
                    {
                        PlayerPrefs.SetInt("Medals7", Medals.Medal[7]);
                    }
                }
                else if (Medals.Final_Score >= 9000 && Medals.Final_Score < 11000)
                {
                    Medals.Temp_final = 2;
                    Medals.Medal[7] = 2;
                    if (Medals.Medal[7] > PlayerPrefs.GetInt("Medals7"))
                    {
                        PlayerPrefs.SetInt("Medals7", Medals.Medal[7]);
                    }
                }
                else if ((Medals.Final_Score < 9000) && (Medals.Final_Score > 6000))
                {
                    Medals.Temp_final = 1;
                    Medals.Medal[7] = 1;
                    if (Medals.Medal[7] > PlayerPrefs.GetInt("Medals7"))
                    {
                        PlayerPrefs.SetInt("Medals7", Medals.Medal[7]);
                    }
                }
                break;

            // Level 8: 12000 or more gives 3, 10000 to 11999 gives 2, 8001 to 9999 gives 1, and
            // 8000 or less gives nothing.
            case 8:
                if (Medals.Final_Score >= 12000)
                {
                    Medals.Temp_final = 3;
                    Medals.Medal[8] = 3;
                    if (Medals.Medal[8] > PlayerPrefs.GetInt("Medals8"))
                    {
                        PlayerPrefs.SetInt("Medals8", Medals.Medal[8]);
                    }
                }
                else if (Medals.Final_Score >= 10000 && Medals.Final_Score < 12000)
                {
                    Medals.Temp_final = 2;
                    Medals.Medal[8] = 2;
                    if (Medals.Medal[8] > PlayerPrefs.GetInt("Medals8"))
                    {
                        PlayerPrefs.SetInt("Medals8", Medals.Medal[8]);
                    }
                }
                else if ((Medals.Final_Score < 10000) && (Medals.Final_Score > 8000))
                {
                    Medals.Temp_final = 1;
                    Medals.Medal[8] = 1;
                    if (Medals.Medal[8] > PlayerPrefs.GetInt("Medals8"))
                    {
                        PlayerPrefs.SetInt("Medals8", Medals.Medal[8]);
                    }
                }
                break;

            // Level 9: 11000 or more gives 3, 10000 to 10999 gives 2, 6001 to 9999 gives 1, and
            // 6000 or less gives nothing. E.g. 9999 gives 1 and 10000 gives 2.
            case 9:
                if (Medals.Final_Score >= 11000)
                {
                    Medals.Temp_final = 3;
                    Medals.Medal[9] = 3;
                    if (Medals.Medal[9] > PlayerPrefs.GetInt("Medals9"))
                    {
                        PlayerPrefs.SetInt("Medals9", Medals.Medal[9]);
                    }
                }
                else if (Medals.Final_Score >= 10000 && Medals.Final_Score < 11000)
                {
                    Medals.Temp_final = 2;
                    Medals.Medal[9] = 2;
                    if (Medals.Medal[9] > PlayerPrefs.GetInt("Medals9"))
                    {
                        PlayerPrefs.SetInt("Medals9", Medals.Medal[9]);
                    }
                }
                else if ((Medals.Final_Score < 10000) && (Medals.Final_Score > 6000))
                {
                    Medals.Temp_final = 1;
                    Medals.Medal[9] = 1;
                    if (Medals.Medal[9] > PlayerPrefs.GetInt("Medals9"))
                    {
                        PlayerPrefs.SetInt("Medals9", Medals.Medal[9]);
                    }
                }
                break;

            // Level 10: 13000 or more gives 3, 11000 to 12999 gives 2, 8001 to 10999 gives 1, and
            // 8000 or less gives nothing.
            case 10:
                if (Medals.Final_Score >= 13000)
                {
                    Medals.Temp_final = 3;
                    Medals.Medal[10] = 3;
                    if (Medals.Medal[10] > PlayerPrefs.GetInt("Medals10"))
                    {
                        PlayerPrefs.SetInt("Medals10", Medals.Medal[10]);
                    }
                }
                else if (Medals.Final_Score >= 11000 && Medals.Final_Score < 13000)
                {
                    Medals.Temp_final = 2;
                    Medals.Medal[10] = 2;
                    if (Medals.Medal[10] > PlayerPrefs.GetInt("Medals10"))
                    {
                        PlayerPrefs.SetInt("Medals10", Medals.Medal[10]);
                    }
                }
                else if ((Medals.Final_Score < 11000) && (Medals.Final_Score > 8000))
                {
                    Medals.Temp_final = 1;
                    Medals.Medal[10] = 1;
                    if (Medals.Medal[10] > PlayerPrefs.GetInt("Medals10"))
                    {
                        PlayerPrefs.SetInt("Medals10", Medals.Medal[10]);
                    }
                }
                break;

            // Level 11: 7800 or more gives 3, 7600 to 7799 gives 2, 7401 to 7599 gives 1, and 7400
            // or less gives nothing. The bands here are only 200 points wide, so 7599 gives 1 and
            // 7600 gives 2.
            case 11:
                if (Medals.Final_Score >= 7800)
                {
                    Medals.Temp_final = 3;
                    Medals.Medal[11] = 3;
                    if (Medals.Medal[11] > PlayerPrefs.GetInt("Medals11"))
                    {
                        PlayerPrefs.SetInt("Medals11", Medals.Medal[11]);
                    }
                }
                else if (Medals.Final_Score >= 7600 && Medals.Final_Score < 7800)
                {
                    Medals.Temp_final = 2;
                    Medals.Medal[11] = 2;
                    if (Medals.Medal[11] > PlayerPrefs.GetInt("Medals11"))
                    {
                        PlayerPrefs.SetInt("Medals11", Medals.Medal[11]);
                    }
                }
                else if ((Medals.Final_Score < 7600) && (Medals.Final_Score > 7400))
                {
                    Medals.Temp_final = 1;
                    Medals.Medal[11] = 1;
                    if (Medals.Medal[11] > PlayerPrefs.GetInt("Medals11"))
                    {
                        PlayerPrefs.SetInt("Medals11", Medals.Medal[11]);
                    }
                }
                break;

            // Level 12: 9600 or more gives 3, 9200 to 9599 gives 2, 9001 to 9199 gives 1, and 9000
            // or less gives nothing.
            case 12:
                if (Medals.Final_Score >= 9600)
                {
                    Medals.Temp_final = 3;
                    Medals.Medal[12] = 3;
                    if (Medals.Medal[12] > PlayerPrefs.GetInt("Medals12"))
                    {
                        PlayerPrefs.SetInt("Medals12", Medals.Medal[12]);
                    }
                }
                else if (Medals.Final_Score >= 9200 && Medals.Final_Score < 9600)
                {
                    Medals.Temp_final = 2;
                    Medals.Medal[12] = 2;
                    if (Medals.Medal[12] > PlayerPrefs.GetInt("Medals12"))
                    {
                        PlayerPrefs.SetInt("Medals12", Medals.Medal[12]);
                    }
                }
                else if ((Medals.Final_Score < 9200) && (Medals.Final_Score > 9000))
                {
                    Medals.Temp_final = 1;
                    Medals.Medal[12] = 1;
                    if (Medals.Medal[12] > PlayerPrefs.GetInt("Medals12"))
                    {
                        PlayerPrefs.SetInt("Medals12", Medals.Medal[12]);
                    }
                }
                break;

            // Level 13: 11500 or more gives 3, 10000 to 11499 gives 2, 9001 to 9999 gives 1, and
            // 9000 or less gives nothing.
            case 13:
                if (Medals.Final_Score >= 11500)
                {
                    Medals.Temp_final = 3;
                    Medals.Medal[13] = 3;
                    if (Medals.Medal[13] > PlayerPrefs.GetInt("Medals13"))
                    {
                        PlayerPrefs.SetInt("Medals13", Medals.Medal[13]);
                    }
                }
                else if (Medals.Final_Score >= 10000 && Medals.Final_Score < 11500)
                {
                    Medals.Temp_final = 2;
                    Medals.Medal[13] = 2;
                    if (Medals.Medal[13] > PlayerPrefs.GetInt("Medals13"))
                    {
                        PlayerPrefs.SetInt("Medals13", Medals.Medal[13]);
                    }
                }
                else if ((Medals.Final_Score < 10000) && (Medals.Final_Score > 9000))
                {
                    Medals.Temp_final = 1;
                    Medals.Medal[13] = 1;
                    if (Medals.Medal[13] > PlayerPrefs.GetInt("Medals13"))
                    {
                        PlayerPrefs.SetInt("Medals13", Medals.Medal[13]);
                    }
                }
                break;

            // Level 14: 15000 or more gives 3, 13500 to 14999 gives 2, 12001 to 13499 gives 1, and
            // 12000 or less gives nothing.
            case 14:
                if (Medals.Final_Score >= 15000)
                {
                    Medals.Temp_final = 3;
                    Medals.Medal[14] = 3;
                    if (Medals.Medal[14] > PlayerPrefs.GetInt("Medals14"))
                    {
                        PlayerPrefs.SetInt("Medals14", Medals.Medal[14]);
                    }
                }
                else if (Medals.Final_Score >= 13500 && Medals.Final_Score < 15000)
                {
                    Medals.Temp_final = 2;
                    Medals.Medal[14] = 2;
                    if (Medals.Medal[14] > PlayerPrefs.GetInt("Medals14"))
                    {
                        PlayerPrefs.SetInt("Medals14", Medals.Medal[14]);
                    }
                }
                else if ((Medals.Final_Score < 13500) && (Medals.Final_Score > 12000))
                {
                    Medals.Temp_final = 1;
                    Medals.Medal[14] = 1;
                    if (Medals.Medal[14] > PlayerPrefs.GetInt("Medals14"))
                    {
                        PlayerPrefs.SetInt("Medals14", Medals.Medal[14]);
                    }
                }
                break;

            // Level 15: 16000 or more gives 3, 15000 to 15999 gives 2, 14001 to 14999 gives 1, and
            // 14000 or less gives nothing.
            case 15:
                if (Medals.Final_Score >= 16000)
                {
                    Medals.Temp_final = 3;
                    Medals.Medal[15] = 3;
                    if (Medals.Medal[15] > PlayerPrefs.GetInt("Medals15"))
                    {
                        PlayerPrefs.SetInt("Medals15", Medals.Medal[15]);
                    }
                }
                else if (Medals.Final_Score >= 15000 && Medals.Final_Score < 16000)
                {
                    Medals.Temp_final = 2;
                    Medals.Medal[15] = 2;
                    if (Medals.Medal[15] > PlayerPrefs.GetInt("Medals15"))
                    {
                        PlayerPrefs.SetInt("Medals15", Medals.Medal[15]);
                    }
                }
                else if ((Medals.Final_Score < 15000) && (Medals.Final_Score > 14000))
                {
                    Medals.Temp_final = 1;
                    Medals.Medal[15] = 1;
                    if (Medals.Medal[15] > PlayerPrefs.GetInt("Medals15"))
                    {
                        PlayerPrefs.SetInt("Medals15", Medals.Medal[15]);
                    }
                }
                break;

            // Level 16: 8500 or more gives 3, 8000 to 8499 gives 2, 7501 to 7999 gives 1, and 7500
            // or less gives nothing. These bounds are lower than on the levels just before it.
            case 16:
                if (Medals.Final_Score >= 8500)
                {
                    Medals.Temp_final = 3;
                    Medals.Medal[16] = 3;
                    if (Medals.Medal[16] > PlayerPrefs.GetInt("Medals16"))
                    {
                        PlayerPrefs.SetInt("Medals16", Medals.Medal[16]);
                    }
                }
                else if (Medals.Final_Score >= 8000 && Medals.Final_Score < 8500)
                {
                    Medals.Temp_final = 2;
                    Medals.Medal[16] = 2;
                    if (Medals.Medal[16] > PlayerPrefs.GetInt("Medals16"))
                    {
                        PlayerPrefs.SetInt("Medals16", Medals.Medal[16]);
                    }
                }
                else if ((Medals.Final_Score < 8000) && (Medals.Final_Score > 7500))
                {
                    Medals.Temp_final = 1;
                    Medals.Medal[16] = 1;
                    if (Medals.Medal[16] > PlayerPrefs.GetInt("Medals16"))
                    {
                        PlayerPrefs.SetInt("Medals16", Medals.Medal[16]);
                    }
                }
                break;

            // Level 17: 18000 or more gives 3, 17000 to 17999 gives 2, 16001 to 16999 gives 1, and
            // 16000 or less gives nothing.
            case 17:
                if (Medals.Final_Score >= 18000)
                {
                    Medals.Temp_final = 3;
                    Medals.Medal[17] = 3;
                    if (Medals.Medal[17] > PlayerPrefs.GetInt("Medals17"))
                    {
                        PlayerPrefs.SetInt("Medals17", Medals.Medal[17]);
                    }
                }
                else if (Medals.Final_Score >= 17000 && Medals.Final_Score < 18000)
                {
                    Medals.Temp_final = 2;
                    Medals.Medal[17] = 2;
                    if (Medals.Medal[17] > PlayerPrefs.GetInt("Medals17"))
                    {
                        PlayerPrefs.SetInt("Medals17", Medals.Medal[17]);
                    }
                }
                else if ((Medals.Final_Score < 17000) && (Medals.Final_Score > 16000))
                {
                    Medals.Temp_final = 1;
                    Medals.Medal[17] = 1;
                    if (Medals.Medal[17] > PlayerPrefs.GetInt("Medals17"))
                    {
                        PlayerPrefs.SetInt("Medals17", Medals.Medal[17]);
                    }
                }
                break;

            // Level 18: 19200 or more gives 3, 18000 to 19199 gives 2, 17001 to 17999 gives 1, and
            // 17000 or less gives nothing.
            case 18:
                if (Medals.Final_Score >= 19200)
                {
                    Medals.Temp_final = 3;
                    Medals.Medal[18] = 3;
                    if (Medals.Medal[18] > PlayerPrefs.GetInt("Medals18"))
                    {
                        PlayerPrefs.SetInt("Medals18", Medals.Medal[18]);
                    }
                }
                else if (Medals.Final_Score >= 18000 && Medals.Final_Score < 19200)
                {
                    Medals.Temp_final = 2;
                    Medals.Medal[18] = 2;
                    if (Medals.Medal[18] > PlayerPrefs.GetInt("Medals18"))
                    {
                        PlayerPrefs.SetInt("Medals18", Medals.Medal[18]);
                    }
                }
                else if ((Medals.Final_Score < 18000) && (Medals.Final_Score > 17000))
                {
                    Medals.Temp_final = 1;
                    Medals.Medal[18] = 1;
                    if (Medals.Medal[18] > PlayerPrefs.GetInt("Medals18"))
                    {
                        PlayerPrefs.SetInt("Medals18", Medals.Medal[18]);
                    }
                }
                break;

            // Level 19: 20000 or more gives 3, 19000 to 19999 gives 2, 18001 to 18999 gives 1, and
            // 18000 or less gives nothing.
            case 19:
                if (Medals.Final_Score >= 20000)
                {
                    Medals.Temp_final = 3;
                    Medals.Medal[19] = 3;
                    if (Medals.Medal[19] > PlayerPrefs.GetInt("Medals19"))
                    {
                        PlayerPrefs.SetInt("Medals19", Medals.Medal[19]);
                    }
                }
                else if (Medals.Final_Score >= 19000 && Medals.Final_Score < 20000)
                {
                    Medals.Temp_final = 2;
                    Medals.Medal[19] = 2;
                    if (Medals.Medal[19] > PlayerPrefs.GetInt("Medals19"))
                    {
                        PlayerPrefs.SetInt("Medals19", Medals.Medal[19]);
                    }
                }
                else if ((Medals.Final_Score < 19000) && (Medals.Final_Score > 18000))
                {
                    Medals.Temp_final = 1;
                    Medals.Medal[19] = 1;
                    if (Medals.Medal[19] > PlayerPrefs.GetInt("Medals19"))
                    {
                        PlayerPrefs.SetInt("Medals19", Medals.Medal[19]);
                    }
                }
                break;

            // Level 20: 21000 or more gives 3, 19500 to 20999 gives 2, 18001 to 19499 gives 1, and
            // 18000 or less gives nothing.
            case 20:
                if (Medals.Final_Score >= 21000)
                {
                    Medals.Temp_final = 3;
                    Medals.Medal[20] = 3;
                    if (Medals.Medal[20] > PlayerPrefs.GetInt("Medals20"))
                    {
                        PlayerPrefs.SetInt("Medals20", Medals.Medal[20]);
                    }
                }
                else if (Medals.Final_Score >= 19500 && Medals.Final_Score < 21000)
                {
                    Medals.Temp_final = 2;
                    Medals.Medal[20] = 2;
                    if (Medals.Medal[20] > PlayerPrefs.GetInt("Medals20"))
                    {
                        PlayerPrefs.SetInt("Medals20", Medals.Medal[20]);
                    }
                }
                else if ((Medals.Final_Score < 19500) && (Medals.Final_Score > 18000))
                {
                    Medals.Temp_final = 1;
                    Medals.Medal[20] = 1;
                    if (Medals.Medal[20] > PlayerPrefs.GetInt("Medals20"))
                    {
                        PlayerPrefs.SetInt("Medals20", Medals.Medal[20]);
                    }
                }
                break;

            // Level 21: 17000 or more gives 3, 16000 to 16999 gives 2, 15001 to 15999 gives 1, and
            // 15000 or less gives nothing.
            case 21:
                if (Medals.Final_Score >= 17000)
                {
                    Medals.Temp_final = 3;
                    Medals.Medal[21] = 3;
                    if (Medals.Medal[21] > PlayerPrefs.GetInt("Medals21"))
                    {
                        PlayerPrefs.SetInt("Medals21", Medals.Medal[21]);
                    }
                }
                else if (Medals.Final_Score >= 16000 && Medals.Final_Score < 17000)
                {
                    Medals.Temp_final = 2;
                    Medals.Medal[21] = 2;
                    if (Medals.Medal[21] > PlayerPrefs.GetInt("Medals21"))
                    {
                        PlayerPrefs.SetInt("Medals21", Medals.Medal[21]);
                    }
                }
                else if ((Medals.Final_Score < 16000) && (Medals.Final_Score > 15000))
                {
                    Medals.Temp_final = 1;
                    Medals.Medal[21] = 1;
                    if (Medals.Medal[21] > PlayerPrefs.GetInt("Medals21"))
                    {
                        PlayerPrefs.SetInt("Medals21", Medals.Medal[21]);
                    }
                }
                break;

            // Level 22: 19000 or more gives 3, 18500 to 18999 gives 2, 18001 to 18499 gives 1, and
            // 18000 or less gives nothing.
            case 22:
                if (Medals.Final_Score >= 19000)
                {
                    Medals.Temp_final = 3;
                    Medals.Medal[22] = 3;
                    if (Medals.Medal[22] > PlayerPrefs.GetInt("Medals22"))
                    {
                        PlayerPrefs.SetInt("Medals22", Medals.Medal[22]);
                    }
                }
                else if (Medals.Final_Score >= 18500 && Medals.Final_Score < 19000)
                {
                    Medals.Temp_final = 2;
                    Medals.Medal[22] = 2;
                    if (Medals.Medal[22] > PlayerPrefs.GetInt("Medals22"))
                    {
                        PlayerPrefs.SetInt("Medals22", Medals.Medal[22]);
                    }
                }
                else if ((Medals.Final_Score < 18500) && (Medals.Final_Score > 18000))
                {
                    Medals.Temp_final = 1;
                    Medals.Medal[22] = 1;
                    if (Medals.Medal[22] > PlayerPrefs.GetInt("Medals22"))
                    {
                        PlayerPrefs.SetInt("Medals22", Medals.Medal[22]);
                    }
                }
                break;

            // Level 23: 20000 or more gives 3, 19500 to 19999 gives 2, 18001 to 19499 gives 1, and
            // 18000 or less gives nothing.
            case 23:
                if (Medals.Final_Score >= 20000)
                {
                    Medals.Temp_final = 3;
                    Medals.Medal[23] = 3;
                    if (Medals.Medal[23] > PlayerPrefs.GetInt("Medals23"))
                    {
                        PlayerPrefs.SetInt("Medals23", Medals.Medal[23]);
                    }
                }
                else if (Medals.Final_Score >= 19500 && Medals.Final_Score < 20000)
                {
                    Medals.Temp_final = 2;
                    Medals.Medal[23] = 2;
                    if (Medals.Medal[23] > PlayerPrefs.GetInt("Medals23"))
                    {
                        PlayerPrefs.SetInt("Medals23", Medals.Medal[23]);
                    }
                }
                else if ((Medals.Final_Score < 19500) && (Medals.Final_Score > 18000))
                {
                    Medals.Temp_final = 1;
                    Medals.Medal[23] = 1;
                    if (Medals.Medal[23] > PlayerPrefs.GetInt("Medals23"))
                    {
                        PlayerPrefs.SetInt("Medals23", Medals.Medal[23]);
                    }
                }
                break;

            // Level 24: 20000 or more gives 3 and 19500 to 19999 gives 2, as on level 23, but 1
            // needs 19001 to 19499, so 18500 gives 1 on level 23 and nothing here.
            case 24:
                if (Medals.Final_Score >= 20000)
                {
                    Medals.Temp_final = 3;
                    Medals.Medal[24] = 3;
                    if (Medals.Medal[24] > PlayerPrefs.GetInt("Medals24"))
                    {
                        PlayerPrefs.SetInt("Medals24", Medals.Medal[24]);
                    }
                }
                else if (Medals.Final_Score >= 19500 && Medals.Final_Score < 20000)
                {
                    Medals.Temp_final = 2;
                    Medals.Medal[24] = 2;
                    if (Medals.Medal[24] > PlayerPrefs.GetInt("Medals24"))
                    {
                        PlayerPrefs.SetInt("Medals24", Medals.Medal[24]);
                    }
                }
                else if ((Medals.Final_Score < 19500) && (Medals.Final_Score > 19000))
                {
                    Medals.Temp_final = 1;
                    Medals.Medal[24] = 1;
                    if (Medals.Medal[24] > PlayerPrefs.GetInt("Medals24"))
                    {
                        PlayerPrefs.SetInt("Medals24", Medals.Medal[24]);
                    }
                }
                break;

            // Level 25: 25000 or more gives 3, 23500 to 24999 gives 2, 23001 to 23499 gives 1, and
            // 23000 or less gives nothing.
            case 25:
                if (Medals.Final_Score >= 25000)
                {
                    Medals.Temp_final = 3;
                    Medals.Medal[25] = 3;
                    if (Medals.Medal[25] > PlayerPrefs.GetInt("Medals25"))
                    {
                        PlayerPrefs.SetInt("Medals25", Medals.Medal[25]);
                    }
                }
                else if (Medals.Final_Score >= 23500 && Medals.Final_Score < 25000)
                {
                    Medals.Temp_final = 2;
                    Medals.Medal[25] = 2;
                    if (Medals.Medal[25] > PlayerPrefs.GetInt("Medals25"))
                    {
                        PlayerPrefs.SetInt("Medals25", Medals.Medal[25]);
                    }
                }
                else if ((Medals.Final_Score < 23500) && (Medals.Final_Score > 23000))
                {
                    Medals.Temp_final = 1;
                    Medals.Medal[25] = 1;
                    if (Medals.Medal[25] > PlayerPrefs.GetInt("Medals25"))
                    {
                        PlayerPrefs.SetInt("Medals25", Medals.Medal[25]);
                    }
                }
                break;
        }
    }

    private void Update()
    {
		// Unity calls Update whatever Time.timeScale is, so the count advances even while the game
		// is paused.
		if(Submit_Score) Submit_Delay ++;
		
		// The check is strict, so the panel appears on the 231st armed frame; resetting both
		// values stops it from being sprung again on later frames.
		if(Submit_Delay>230){
			// Springs the panel to the origin, the reverse of the -500 slide that Yes and No use
			// to hide it.
			SpringPanel.Begin(SubmitScore,Vector3.zero,3f);
			Submit_Delay = 0;
			Submit_Score=false;
		}
		if(NewRoboInstantiation.LevelPass)
        {
			// Read before MedalCalc and LevelCompleted, both of which grade and store Final_Score
			// and not the key directly.
			Final_Score=PlayerPrefs.GetInt("FinalScore");
            // LevelNum is the mission just played until LevelCompleted advances it, once; the pass
            // flag is raised again on later frames, so only that first pass is graded.
            if (!this.once)
            {
                this.MedalCalc(PlayerPrefs.GetInt("LevelNum"));
            }
            // Called on every pass; after its first run its once guard makes it a no-op.
            this.LevelCompleted(PlayerPrefs.GetInt("LevelNum"));
			// Lowering the flag stops this block from running again until something raises it.
			NewRoboInstantiation.LevelPass=false;
        }
    }
}
