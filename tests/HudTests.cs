/*
 * Checks the play area's panels: the tutorial tips of levels 1 and 6, the popups of later levels,
 * pause and exit with the resume countdown, the scene each button loads, which power-up buttons
 * light, and the result panels' counts and stars. Each test loads a level through PlayArea.Load,
 * runs one frame and works on the GUIPlayArea it gives. A click is a mouse press held for one
 * frame and released the next. Panel moves are checked by the SpringPanel target a panel is sent
 * to, pauses by Time.timeScale being 0, and popup and progress flags through PlayerPrefs.
 */
using System;
using UnityEngine;
using Xunit;

// GUIPlayArea and Pop_Up, the play area's tips, popups, pause, buttons and result panels.
public class HudTests : EngineTest
{
	/// <summary>
	/// Off-screen target that the level 1 tips are sent to when closed.
	/// </summary>
	static readonly Vector3 Out = new Vector3(-7f, 350f, 0f);

	/// <summary>
	/// The first frame reads the button as just pressed and the second as just released, so a click
	/// takes two frames.
	/// </summary>
	static void Click()
	{
		Input.SetMouseButton(0, true);
		Frames(1);
		Input.SetMouseButton(0, false);
		Frames(1);
	}

	/// <summary>
	/// Where the panel's SpringPanel is heading, so a check holds as soon as the panel is sent,
	/// before it arrives.
	/// </summary>
	static Vector3 Target(GameObject go)
	{
		return go.GetComponent<SpringPanel>().target;
	}

	static GUIPlayArea Level(int level, bool tipsSeen)
	{
		PlayArea.Load(level, tipsSeen);
		Frames(1);
		return PlayArea.Current.Gui;
	}

	[Fact]
	public void Level1TutorialShowsThreeTipsEachClosedByAClickAfterItsWait()
	{
		GUIPlayArea gui = Level(1, false);
		Assert.Equal(Vector3.zero, Target(gui.tutorial1));
		Assert.Equal(0f, Time.timeScale);
		// A click straight after loading leaves tip 1 up; a click after 50 more frames closes it
		// and brings in tip 2 with its tutorial_next object.
		Click();
		Frames(50);
		Assert.Equal(Vector3.zero, Target(gui.tutorial1));
		Click();
		Assert.Equal(Out, Target(gui.tutorial1));
		Assert.Equal(Vector3.zero, Target(gui.tutorial2));
		Assert.NotNull(GameObject.Find("tutorial_next"));
		// Tip 2 is clicked after 150 frames and again 50 frames later: the first click leaves it
		// up, and the second closes it and removes tutorial_next.
		Frames(150);
		Click();
		Frames(50);
		Assert.Equal(Vector3.zero, Target(gui.tutorial2));
		Click();
		Assert.Equal(Out, Target(gui.tutorial2));
		Assert.Null(GameObject.Find("tutorial_next"));
		// The danger tip stands centred 100 frames later. Time stays stopped and both flags stay 0
		// until the click that closes it sets L1_Popup and WaveAppear to 1 and time back to 1.
		Frames(100);
		Assert.Equal(Vector3.zero, gui.dangertutorial.transform.localPosition);
		Click();
		Frames(50);
		Assert.Equal(0, PlayerPrefs.GetInt("L1_Popup"));
		Assert.Equal(0, PlayerPrefs.GetInt("WaveAppear"));
		Assert.Equal(0f, Time.timeScale);
		Click();
		Assert.Equal(Out, Target(gui.dangertutorial));
		Assert.Equal(1, PlayerPrefs.GetInt("L1_Popup"));
		Assert.Equal(1, PlayerPrefs.GetInt("WaveAppear"));
		Assert.Equal(1f, Time.timeScale);
	}

	// Panels "0" to "3" come in one at a time; a click only counts 100 frames after the last.
	[Fact]
	public void Level6TutorialStepsThroughItsFourPanels()
	{
		GUIPlayArea gui = Level(6, false);
		GameObject[] panels = { GameObject.Find("0"), GameObject.Find("1"), GameObject.Find("2"), GameObject.Find("3") };
		Vector3 away = new Vector3(1200f, 0f, 0f);
		Assert.Equal(Vector3.zero, Target(panels[0]));
		Assert.Equal(0f, Time.timeScale);
		Click();
		// A click straight after loading leaves panel 0 in place.
		Assert.Equal(Vector3.zero, Target(panels[0]));
		for (int i = 1; i < 4; i++)
		{
			// Each step waits 100 frames; a click then sends the shown panel to 1200 on x and
			// brings the next to the centre, with time still stopped.
			Frames(100);
			Click();
			Assert.Equal(away, Target(panels[i - 1]));
			Assert.Equal(Vector3.zero, Target(panels[i]));
			Assert.Equal(0f, Time.timeScale);
		}
		Frames(100);
		Click();
		Assert.Equal(away, Target(panels[3]));
		Assert.Equal(1f, Time.timeScale);
		Assert.Equal(1, PlayerPrefs.GetInt("L6_Popup"));
		Assert.Equal(1, PlayerPrefs.GetInt("WaveAppear"));
	}

	// Each popup stops time until closed, then its own flag keeps it away; level 4's has none.
	[Fact]
	public void LevelPopupsStopTimeUntilClosedAndSetTheirOwnFlag()
	{
		GUIPlayArea gui = Level(4, false);
		Assert.Equal(Vector3.zero, Target(PlayArea.Current.Level4Pop));
		Assert.Equal(0f, Time.timeScale);
		// Calling the popup's close directly sends level 4's popup to 1877 on x and restarts time.
		PlayArea.Current.PopUp.level4_Popup();
		Assert.Equal(new Vector3(1877f, 0f, 0f), Target(PlayArea.Current.Level4Pop));
		Assert.Equal(1f, Time.timeScale);

		// One panel serves levels 5, 10, 15 and 20, showing child 0 for level 5 and child 1 for
		// the others. WaveAppear reads 0 while each is up, even after the previous close set it to
		// 1. PowerupBack and a frame send it to -697 and set the level's flag.
		foreach (int level in new int[] { 5, 10, 15, 20 })
		{
			gui = Level(level, false);
			Assert.Equal(Vector3.zero, Target(gui.Level5_pop));
			Assert.True(gui.Level5_pop.transform.GetChild(level == 5 ? 0 : 1).gameObject.activeSelf);
			Assert.False(gui.Level5_pop.transform.GetChild(level == 5 ? 1 : 0).gameObject.activeSelf);
			Assert.Equal(0f, Time.timeScale);
			Assert.Equal(0, PlayerPrefs.GetInt("WaveAppear"));
			gui.PowerupBack();
			Frames(1);
			Assert.Equal(new Vector3(-697f, 0f, 0f), Target(gui.Level5_pop));
			Assert.Equal(1f, Time.timeScale);
			Assert.Equal(1, PlayerPrefs.GetInt("L" + level + "_Popup"));
			Assert.Equal(1, PlayerPrefs.GetInt("WaveAppear"));
		}

		// The power-up tip of levels 11, 16 and 21 needs gold on the world's last level before.
		gui = Level(11, false);
		// Without gold on level 10 the tip is never set up, so powerUp1 has no SpringPanel, and
		// WaveAppear is already 1.
		Assert.Null(gui.powerUp1.GetComponent<SpringPanel>());
		Assert.Equal(1, PlayerPrefs.GetInt("WaveAppear"));
		foreach (int level in new int[] { 11, 16, 21 })
		{
			PlayerPrefs.SetInt("Medals" + (level - 1), 3);
			gui = Level(level, false);
			Assert.Equal(Vector3.zero, Target(gui.powerUp1));
			Assert.Equal(0f, Time.timeScale);
			// Its child 0 shows by 50 frames in. A click then leaves it up, while one 100 frames
			// later sends it to -695, hides the child and sets the level's flag.
			Frames(50);
			Assert.True(gui.powerUp1.transform.GetChild(0).gameObject.activeSelf);
			Click();
			Frames(100);
			Assert.Equal(Vector3.zero, Target(gui.powerUp1));
			Click();
			Assert.Equal(new Vector3(-695f, 0f, 0f), Target(gui.powerUp1));
			Assert.False(gui.powerUp1.transform.GetChild(0).gameObject.activeSelf);
			Assert.Equal(1f, Time.timeScale);
			Assert.Equal(1, PlayerPrefs.GetInt("L" + level + "_Popup"));
		}
	}

	[Fact]
	public void PauseResumesAfterThreeTwoOneGoAndEscapeAsksToExit()
	{
		// As after a level passed and left by Home: the flag is still up.
		NewRoboInstantiation.Levelcompleted = true;
		// With tips seen, Escape held for one frame opens the exit panel and stops time; Cancel
		// sends it off and restarts time.
		GUIPlayArea gui = Level(2, true);
		Input.SetKey(KeyCode.Escape, true);
		Frames(1);
		Input.SetKey(KeyCode.Escape, false);
		Assert.Equal(new Vector3(-45f, -10f, 0f), Target(gui.Exit_panel));
		Assert.Equal(0f, Time.timeScale);
		gui.Cancel();
		Assert.Equal(new Vector3(1050f, 0f, 0f), Target(gui.Exit_panel));
		Assert.Equal(1f, Time.timeScale);

		// Pausing stops time, brings in the pause panel and base button, hides the pause button
		// and raises Pause_For_Allaram; Cancel must not restart time here.
		gui.Pause_Butt();
		Frames(1);
		Assert.Equal(0f, Time.timeScale);
		Assert.Equal(new Vector3(-45f, -10f, 0f), Target(gui.pause_Panel));
		Assert.Equal(new Vector3(-170f, 28f, 0f), Target(gui.BaseButt));
		Assert.False(gui.PauseButt.activeSelf);
		Assert.True(GUIPlayArea.Pause_For_Allaram);
		gui.Cancel();
		Assert.Equal(0f, Time.timeScale);

		// Resume shows 3, 2, 1 and Go one at a time, each checked alone and then given 51 frames
		// with time stopped. After Go, time runs, the pause button and gun pointer return, and
		// Pause_For_Allaram drops.
		gui.Resume_Butt();
		Frames(1);
		Assert.Equal(new Vector3(-45f, 500f, 0f), Target(gui.pause_Panel));
		Assert.Equal(new Vector3(700f, 17f, 0f), Target(gui.BaseButt));
		foreach (GameObject text in new GameObject[] { gui.text_3, gui.text_2, gui.text_1, gui.textGo })
		{
			Assert.True(text.activeSelf);
			Assert.Equal(1, Array.FindAll(new GameObject[] { gui.text_3, gui.text_2, gui.text_1, gui.textGo }, t => t.activeSelf).Length);
			Assert.Equal(0f, Time.timeScale);
			Frames(51);
		}
		Assert.False(gui.textGo.activeSelf);
		Assert.Equal(1f, Time.timeScale);
		Assert.True(gui.PauseButt.activeSelf);
		Assert.False(GUIPlayArea.Pause_For_Allaram);
		Assert.True(PlayArea.Current.Waves.Gun_Pointer.activeSelf);

		gui.Exit();
		Assert.True(EngineHost.QuitRequested);
	}

	// A button pressed on a stopped game, the pass flag up; LevelNum is as it then stands (after
	// a pass, already stepped on). The panels' buttons clear the flag, as a new level needs.
	static void Press(int level, Action<GUIPlayArea> press, string scene, int levelAfter, bool panelButton)
	{
		// The pass state is set after loading: LevelNum, the Levelcompleted flag and a stopped
		// clock.
		GUIPlayArea gui = Level(level, true);
		PlayerPrefs.SetInt("LevelNum", level);
		NewRoboInstantiation.Levelcompleted = true;
		Time.timeScale = 0f;
		press(gui);
		Assert.Equal(scene, Application.loadedLevelName);
		Assert.Equal(levelAfter, PlayerPrefs.GetInt("LevelNum"));
		Assert.True(!panelButton || !NewRoboInstantiation.Levelcompleted);
	}

	[Fact]
	public void EachButtonLoadsItsScene()
	{
		// Restart and Retry load the world of the level played and keep LevelNum: levels 1 to 5
		// are Level_3, 6 to 10 2nd_World and 11 to 15 3rd_World.
		Press(5, g => g.Reastart(), "Level_3", 5, true);
		Press(6, g => g.Reastart(), "2nd_World", 6, true);
		Press(10, g => g.Retry(), "2nd_World", 10, true);
		Press(11, g => g.Retry(), "3rd_World", 11, true);
		// LevelNum already names the next level after a pass, so LevelpassRestart steps back one,
		// 16 to 15 in 3rd_World. NextLevel loads the world of LevelNum as it stands, and from 26
		// the level selection.
		Press(16, g => g.LevelpassRestart(), "3rd_World", 15, true);
		Press(21, g => g.LevelpassRestart(), "4th_World", 20, true);
		Press(20, g => g.NextLevel(), "4th_World", 20, true);
		Press(21, g => g.NextLevel(), "5th_World", 21, true);
		Press(26, g => g.NextLevel(), "Level_Selection", 26, true);
		// Home, base and quit each leave time running and keep LevelNum; of these, only
		// LevelPassHome is a panel button that must clear the pass flag.
		Press(3, g => g.LevelPassHome(), "new_menu_Page", 3, true);
		Assert.Equal(1f, Time.timeScale);
		Press(3, g => g.Home(), "new_menu_Page", 3, false);
		Assert.Equal(1f, Time.timeScale);
		Press(3, g => g.Base_Butt(), "Menu_AfterRotating", 3, false);
		Assert.Equal(1f, Time.timeScale);
		Press(3, g => g.Quit(), "mainMenuPage_RoboAssul", 3, false);
		Assert.Equal(1f, Time.timeScale);
	}

	// Which buttons are white: E(MP), G(renade), A(irstrike), D(rone).
	static string White(GUIPlayArea gui, float meter)
	{
		// Sets the meter and runs a frame. The result holds the first letters of the active white
		// buttons; every other button, hidden ones included, must show gui.color.
		gui.powerSlider.GetComponent<UISlider>().value = meter;
		Frames(1);
		string white = "";
		foreach (GameObject button in new GameObject[] { gui.EmpBlast, gui.Granade, gui.Airstrik, gui.Drone })
		{
			if (button.activeSelf && button.GetComponent<UISprite>().color == Color.white)
			{
				white += button.name[0];
			}
			else
			{
				Assert.Equal(gui.color, button.GetComponent<UISprite>().color);
			}
		}
		return white;
	}

	[Fact]
	public void PowerUpButtonsAreWhiteOnlyWhileTheirPowerUpCanLaunch()
	{
		PlayerPrefs.SetInt("L4_Kills", 18);
		PlayerPrefs.SetInt("Medals10", 3);
		PlayerPrefs.SetInt("Medals15", 3);
		GUIPlayArea gui = Level(16, true);
		// On level 16 with 18 level 4 kills and gold on levels 10 and 15, and no drone, A goes
		// dark from 0.037, G from 0.51 and E from 0.686.
		Assert.Equal("EGA", White(gui, 0.036f));
		Assert.False(gui.Drone.activeSelf);
		Assert.Equal("EG", White(gui, 0.037f));
		Assert.Equal("EG", White(gui, 0.508f));
		Assert.Equal("E", White(gui, 0.51f));
		Assert.Equal("E", White(gui, 0.684f));
		Assert.Equal("", White(gui, 0.686f));
		// With 17 kills and silver on level 10, only A stays white at 0.036.
		PlayerPrefs.SetInt("L4_Kills", 17);
		PlayerPrefs.SetInt("Medals10", 2);
		Assert.Equal("A", White(gui, 0.036f));

		// Gold on level 20 and FinalLevelNum 21 bring in the drone and remove the airstrike; D
		// stays white up to 0.394.
		PlayerPrefs.SetInt("L4_Kills", 18);
		PlayerPrefs.SetInt("Medals10", 3);
		PlayerPrefs.SetInt("Medals20", 3);
		PlayerPrefs.SetInt("FinalLevelNum", 21);
		Assert.Equal("EGD", White(gui, 0.394f));
		Assert.False(gui.Airstrik.activeSelf);
		Assert.Equal("EG", White(gui, 0.395f));
		// After an EMP is fired, E stays dark even at 0.036.
		PlayArea.Current.Turret.EMP();
		Assert.Equal("GD", White(gui, 0.036f));
	}

	[Fact]
	public void ResultPanelsShowTheRunsCountsAndTheRowsOfTheirLevel()
	{
		// DocX rows show above level 5 and Destro rows on 10, 15, 18 and from 20 on, so level 19
		// has no Destro row.
		foreach (int level in new int[] { 5, 6, 10, 11, 15, 18, 19, 20 })
		{
			GUIPlayArea gui = Level(level, true);
			Assert.Equal(level > 5, gui.docxSavedAtFail.transform.parent.gameObject.activeSelf);
			Assert.Equal(level > 5, gui.docxsSavedAtAccomplish.transform.parent.gameObject.activeSelf);
			bool destro = level == 10 || level == 15 || level == 18 || level >= 20;
			Assert.Equal(destro, gui.Destro_Fail.transform.parent.gameObject.activeSelf);
			Assert.Equal(destro, gui.Destro_Accomplish.transform.parent.gameObject.activeSelf);
		}
		// Keys set to 2 through 6 must show, a frame later, on the last level loaded, 20: kills 2,
		// score 3, distance 4, saved 5, destroyed 6.
		string[] keys = { "Died", "FinalScore", "distanceShot", "DocX_Saved", "Destro_Died" };
		for (int i = 0; i < keys.Length; i++)
		{
			PlayerPrefs.SetInt(keys[i], i + 2);
		}
		Frames(1);
		GUIPlayArea hud = PlayArea.Current.Gui;
		Func<GameObject, string> text = go => go.GetComponent<UILabel>().text;
		Assert.Equal("2", text(hud.Noof_Kills_Fail));
		Assert.Equal("2", text(hud.Noof_Kills_Accomplish));
		Assert.Equal("3", text(hud.ScoreAtFail));
		Assert.Equal("4", text(hud.distShotAtFail));
		Assert.Equal("4", text(hud.distShotAtAccomplish));
		Assert.Equal("5", text(hud.docxSavedAtFail));
		Assert.Equal("5", text(hud.docxsSavedAtAccomplish));
		Assert.Equal("6", text(hud.Destro_Fail));
		Assert.Equal("6", text(hud.Destro_Accomplish));
	}

	// A pass on level 1 with a bronze, silver or gold score: star n lights 40 frames after star
	// n-1 (the first 40 after the panel), the others stay dark, and time stops 40 frames after
	// the last one.
	[Fact]
	public void StarsLightOneByOneForTheMedalThenTimeStops()
	{
		// With Destry at 8, these scores must give 1, 2 and 3 medals by Medals.Temp_final.
		int[] scores = { 1100, 1400, 1700 };
		GUIPlayArea gui = Level(1, true);
		for (int medal = 1; medal <= 3; medal++)
		{
			PlayerPrefs.SetInt("FinalScore", scores[medal - 1]);
			PlayerPrefs.SetInt("Destry", 8);
			GameObject[] stars = { gui.star1, gui.star2, gui.star3 };
			GameObject[] particles = { gui.Particle1, gui.Particle2, gui.Particle3 };
			int[] lit = { 0, 0, 0 };
			int frame = 0;
			// Frames run until time stops, at most 400. frame counts only those with the pass flag
			// up, and lit keeps the count at which each star first turns white.
			for (int i = 0; i < 400 && Time.timeScale > 0f; i++)
			{
				Frames(1);
				if (NewRoboInstantiation.Levelcompleted)
				{
					frame++;
				}
				for (int s = 0; s < 3; s++)
				{
					if (lit[s] == 0 && stars[s].GetComponent<UISprite>().color == Color.white)
					{
						lit[s] = frame;
					}
				}
			}
			Assert.Equal(medal, Medals.Temp_final);
			for (int s = 0; s < 3; s++)
			{
				// So star 1 lights at 41, star 2 at 81 and star 3 at 121; the count ends at 1 + 40
				// × (medal + 1), which is 81 for one medal and 161 for three.
				Assert.Equal(s < medal ? 41 + 40 * s : 0, lit[s]);
				Assert.Equal(s < medal, particles[s].activeSelf);
			}
			Assert.Equal(1 + 40 * (medal + 1), frame);
			// Retry after the pass plays level 1 again, the panel's state cleared.
			gui.LevelpassRestart();
			Assert.False(NewRoboInstantiation.Levelcompleted);
			Assert.Equal(1, PlayerPrefs.GetInt("LevelNum"));
			// The restart builds a new play area, so its panel is read again.
			gui = PlayArea.Current.Gui;
			Frames(1);
		}
	}
}
