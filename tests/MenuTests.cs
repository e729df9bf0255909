/*
 * Checks the menu and level-selection scripts outside the play area: options, boot camp and
 * tutorial screens, the menu knob, services made at start, the world strip and its swipes, level
 * buttons and medal totals, the world scroll, page buttons and the loading screen. Each test
 * builds the objects a script expects, under the names and paths it looks them up by. It then
 * drives the script through its button methods or through mouse and touch input, which is set on
 * Input and read a frame later. Results are read from the scene loaded, from PlayerPrefs keys, and
 * from sprites, labels and transforms.
 */
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;
using Xunit;

public class MenuTests : EngineTest
{
	[Fact]
	public void OptionsScreenTogglesSoundAndMusic()
	{
		Options_page_Script options = Make<Options_page_Script>("Options");
		options.Sound_Button = Make<UISprite>("Sound_Button").gameObject;
		options.Music_Not_bgSound = Make<UISprite>("Music_Button").gameObject;
		options.option_Bg_Sound = Make<AudioSource>("option_Bg_Sound").gameObject;
		Frames(1);

		// Each press gets a frame to update the screen. Sound flips BgMusic between 1 and 0,
		// muting the background at 1 and swapping its sprite; Music sets Music to 1.
		options.Sound_Butt();
		Frames(1);
		Assert.Equal(1, PlayerPrefs.GetInt("BgMusic"));
		Assert.True(options.option_Bg_Sound.GetComponent<AudioSource>().mute);
		Assert.Equal("Sound_Mute", options.Sound_Button.GetComponent<UISprite>().spriteName);

		options.Sound_Butt();
		Frames(1);
		Assert.Equal(0, PlayerPrefs.GetInt("BgMusic"));
		Assert.False(options.option_Bg_Sound.GetComponent<AudioSource>().mute);
		Assert.Equal("Sound", options.Sound_Button.GetComponent<UISprite>().spriteName);

		options.Music_Butt();
		Frames(1);
		Assert.Equal(1, PlayerPrefs.GetInt("Music"));
		Assert.Equal("Music_Mute", options.Music_Not_bgSound.GetComponent<UISprite>().spriteName);

		Input.SetKey(KeyCode.Escape, true);
		Frames(1);
		Assert.Equal("new_menu_Page", Application.loadedLevelName);
	}

	/// <summary>
	/// Middle of the 1280 by 720 screen that Screen reports by default.
	/// </summary>
	static readonly Vector3 Centre = new Vector3(640f, 360f, 0f);

	static GameObject[] MakeAll(params string[] names)
	{
		GameObject[] all = new GameObject[names.Length];
		for (int i = 0; i < names.Length; i++)
		{
			all[i] = Make(names[i]);
		}
		return all;
	}

	static GameObject Child(GameObject parent, GameObject child, Vector3 at)
	{
		child.transform.parent = parent.transform;
		child.transform.localPosition = at;
		return child;
	}

	/// <summary>
	/// Each object must be active exactly when it is among shown.
	/// </summary>
	static void AssertShown(GameObject[] all, params GameObject[] shown)
	{
		foreach (GameObject go in all)
		{
			Assert.Equal(System.Array.IndexOf(shown, go) >= 0, go.activeSelf);
		}
	}

	// Presses the mouse at one point and lets go at another, a frame each.
	static void Drag(Vector3 from, Vector3 to)
	{
		Input.mousePosition = from;
		Input.SetMouseButton(0, true);
		Frames(1);
		Input.mousePosition = to;
		Input.SetMouseButton(0, false);
		Frames(1);
		// The pointer returns to the centre so that later frames do not act at the release point.
		Input.mousePosition = Centre;
	}

	// Level buttons 1..25 as the selection screens find them: Medal1..Medal3 (grey), No, and the
	// lock as child 4.
	static void LevelButtons()
	{
		for (int n = 1; n <= 25; n++)
		{
			GameObject button = Make("LevelButt_" + n);
			foreach (string part in new[] { "Medal1", "Medal2", "Medal3", "No", "Lock" })
			{
				GameObject c = Child(button, Make(part), Vector3.zero);
				if (part == "No")
				{
					c.AddComponent<UILabel>();
				}
				else
				{
					// Medals and lock start grey at 0.3, so white shows that the selection lit
					// them.
					c.AddComponent<UISprite>().color = new Color(0.3f, 0.3f, 0.3f, 1f);
				}
			}
		}
	}

	static T Part<T>(int level, string part) where T : Component
	{
		// Found by path, such as LevelButt_7/Lock.
		return GameObject.Find("LevelButt_" + level + "/" + part).GetComponent<T>();
	}

	static NewLevelSelection Selection(int finalLevel)
	{
		// FinalLevelNum is set before the buttons and script exist, so the script reads it when it
		// starts.
		PlayerPrefs.SetInt("FinalLevelNum", finalLevel);
		LevelButtons();
		NewLevelSelection sel = Make<NewLevelSelection>("LevelSelection");
		sel.LevelSection_bg = Make<AudioSource>("LevelSection_bg").gameObject;
		sel.W1_Medals = Make<UILabel>("W1").gameObject;
		sel.W2_Medals = Make<UILabel>("W2").gameObject;
		sel.W3_Medals = Make<UILabel>("W3").gameObject;
		sel.W4_Medals = Make<UILabel>("W4").gameObject;
		sel.W5_Medals = Make<UILabel>("W5").gameObject;
		return sel;
	}

	// The world strip: "AllPanels" holds Flight0..Flight4 500 apart, each a texture with a box and
	// a hidden "Child" page whose button "LevelSelection<5i+slot>" sits in its middle; the main
	// camera looks through the screen's centre at the strip.
	static Level_Selection_Screen Strip(int finalLevel, int slot)
	{
		GameObject cam = Make<Camera>("Camera").gameObject;
		cam.tag = "MainCamera";
		cam.transform.position = new Vector3(0f, 0f, -10f);
		GameObject all = Make("AllPanels");
		for (int i = 0; i < 5; i++)
		{
			GameObject flight = Child(all, Make<UITexture>("Flight" + i).gameObject, new Vector3(500f * i, 0f, 0f));
			flight.AddComponent<BoxCollider>().size = new Vector3(400f, 400f, 1f);
			flight.AddComponent<UIEventTrigger>();
			GameObject page = Child(flight, Make("Child"), Vector3.zero);
			// The button's number is 5i plus slot, so Strip(6, 1) puts LevelSelection6 on Flight1
			// and Strip(25, 5) puts LevelSelection25 on Flight4.
			Child(page, Make<BoxCollider>("LevelSelection" + (5 * i + slot)).gameObject, Vector3.zero).GetComponent<BoxCollider>().size = new Vector3(100f, 100f, 1f);
			page.SetActive(false);
		}
		Level_Selection_Screen screen = Make<Level_Selection_Screen>("Screen");
		screen.LevelSelectionGameObject = Selection(finalLevel).gameObject;
		Input.mousePosition = Centre;
		return screen;
	}

	static void Swipe(float from, float to)
	{
		// Over these three frames, finger 0 reads as Began at from, Moved at to, then Ended once
		// the touches are cleared.
		Input.SetTouches(new Vector2(from, 360f));
		Frames(1);
		Input.SetTouches(new Vector2(to, 360f));
		Frames(1);
		Input.SetTouches();
		Frames(1);
	}

	static GameObject Flight(int i)
	{
		return GameObject.Find("AllPanels/Flight" + i);
	}

	[Fact]
	public void BootcampTabsShowTheirPointerAndDisplay()
	{
		// BgMusic 1 must leave the boot camp music muted after the first frame.
		PlayerPrefs.SetInt("BgMusic", 1);
		BootcampScript camp = Make<BootcampScript>("Bootcamp");
		camp.BootCAMP_bG = Make<AudioSource>("BootCAMP_bG").gameObject;
		GameObject[] all = MakeAll("Shoot", "CallBack", "Switch", "Anim", "P1", "P2", "P3");
		camp.HowtoShootDisplay = all[0];
		camp.CallBackDisplay = all[1];
		camp.WeaponSwitchDisplay = all[2];
		camp.WeaponSwitchAnim = all[3];
		camp.pointer1 = all[4];
		camp.pointer2 = all[5];
		camp.pointer3 = all[6];
		Frames(1);
		Assert.True(camp.BootCAMP_bG.GetComponent<AudioSource>().mute);

		// Each tab shows only its own display and pointer; weapon switch also shows its animation.
		camp.CallBack();
		AssertShown(all, camp.CallBackDisplay, camp.pointer2);
		camp.WeaponSwitch();
		AssertShown(all, camp.WeaponSwitchDisplay, camp.WeaponSwitchAnim, camp.pointer3);
		camp.HowtoShoot();
		AssertShown(all, camp.HowtoShootDisplay, camp.pointer1);

		Input.SetKey(KeyCode.Escape, true);
		Frames(1);
		Assert.Equal("new_menu_Page", Application.loadedLevelName);
	}

	[Fact]
	public void TutorialGoPlaysAndAbortReturns()
	{
		Tutorial_Script tutorial = Make<Tutorial_Script>("Tutorial");
		Frames(1);

		tutorial.Go();
		Assert.Equal("PlayArea_Scene", Application.loadedLevelName);
		tutorial.Abort();
		Assert.Equal("Menu_AfterRotating", Application.loadedLevelName);
	}

	[Fact]
	public void KnobNamesTheOptionItPointsAtAndTurnsOnlyWhileRotating()
	{
		Camera cam = Make<Camera>("Camera");
		cam.transform.position = new Vector3(0f, 0f, -10f);
		// Each option lies 10 away along -right of the knob turned to that option's angle.
		BoxCollider assault = Make<BoxCollider>("Assualt");
		assault.size = new Vector3(1f, 10f, 1f);
		assault.transform.position = new Vector3(-9.7f, 2.42f, 0f);
		BoxCollider missions = Make<BoxCollider>("Missions");
		missions.size = assault.size;
		missions.transform.position = new Vector3(9.61f, 2.76f, 0f);
		Knob_rot knob = Make<Knob_rot>("Knob");
		knob.c = cam;

		// Idle for 120 frames, the knob settles at 346 degrees and names Assault. Its right is
		// then (cos 346, sin 346), about (0.970, -0.242), so 10 along -right is (-9.70, 2.42), the
		// Assualt box. At 196 degrees the same gives (9.61, 2.76), the Missions box.
		Frames(120);
		Assert.True(Knob_rot.Assault);
		Assert.Equal(346f, knob.transform.eulerAngles.z, 1);

		// While rotating, a finger moved 146 pixels left, from 600 to 454, turns the knob from 346
		// to 200 degrees, one degree a pixel, and the choice moves to Missions.
		knob.Rotate();
		Input.SetTouches(new Vector2(600f, 100f));
		Frames(1);
		Input.SetTouches(new Vector2(454f, 100f));
		Frames(2);
		Assert.Equal(200f, knob.transform.eulerAngles.z, 1);
		Assert.True(Knob_rot.Missions);
		Assert.False(Knob_rot.Assault);

		// After unRotate, a new touch leaves the angle at 200.
		knob.unRotate();
		Input.SetTouches(new Vector2(600f, 100f));
		Frames(1);
		Assert.Equal(200f, knob.transform.eulerAngles.z, 1);

		// With the finger lifted, 120 frames bring the knob to 196, the Missions angle.
		Input.SetTouches();
		Frames(120);
		Assert.Equal(196f, knob.transform.eulerAngles.z, 1);
	}

	[Fact]
	public void ServicesAreMadeOnceUnderTheirOwnNames()
	{
		// With the flag cleared, the first GoogleCall must make both prefabs under the asset
		// paths' names, not the prefabs' own, keep them in playServi and Ads, and raise the flag.
		RoboAssaultPlayService.FunAddOneTime2 = false;
		Resources.Add("GooglePlayServices", Make("ServicesPrefab"));
		Resources.Add("ChartboostAdPrefab", Make("AdPrefab"));
		GoogleCall first = Make<GoogleCall>("GoogleCall");
		Frames(1);

		Assert.Same(GameObject.Find("GooglePlayServices"), first.playServi);
		Assert.Same(GameObject.Find("ChartboostAdPrefab"), first.Ads);
		Assert.True(RoboAssaultPlayService.FunAddOneTime2);

		// A second GoogleCall, with the flag up, makes nothing and leaves both fields null.
		GoogleCall again = Make<GoogleCall>("GoogleCall");
		Frames(1);
		Assert.Null(again.playServi);
		Assert.Null(again.Ads);
	}

	[Fact]
	public void DragTapAndPressChooseALevelOfTheNextWorld()
	{
		// Strip(6, 1) with mouse control: clicking Flight0's trigger must hide its texture and
		// mark a selection, and GOButton sets Go.
		Level_Selection_Screen screen = Strip(6, 1);
		screen.IsMouseCtrl = true;
		MissionLevelScript mission = Make<MissionLevelScript>("Mission");
		MissionLevelScript.Selected = false;
		Frames(1);
		Flight(0).GetComponent<UIEventTrigger>().Click();
		Assert.False(Flight(0).GetComponent<UITexture>().enabled);
		Assert.True(MissionLevelScript.Selected);
		mission.GOButton();
		Assert.True(MissionLevelScript.Go);

		// A 400-pixel drag to the left and 300 frames move the strip one world, to near -500; the
		// centred world gets depth 3 and scale 1.4, its left neighbour depth 2 and scale 0.7.
		Drag(new Vector3(800f, 360f, 0f), new Vector3(400f, 360f, 0f));
		Frames(300);
		Assert.InRange(GameObject.Find("AllPanels").transform.localPosition.x, -501f, -490f);
		Assert.Equal(3, Flight(1).GetComponent<UITexture>().depth);
		Assert.Equal(1.4f, Flight(1).transform.localScale.x, 2);
		Assert.Equal(2, Flight(0).GetComponent<UITexture>().depth);
		Assert.Equal(0.7f, Flight(0).transform.localScale.x, 2);

		// A tap with no world under it, then the pointer over one, opens nothing.
		Flight(1).GetComponent<BoxCollider>().enabled = false;
		// A tap with Flight1's collider off must not open its page, even when the collider is back
		// on a frame later.
		Drag(Centre, Centre);
		Flight(1).GetComponent<BoxCollider>().enabled = true;
		Frames(1);
		Assert.True(Flight(1).GetComponent<UITexture>().enabled);

		// With the collider on, a tap opens Flight1's Child page and hides its texture.
		Drag(Centre, Centre);
		Assert.True(GameObject.Find("Flight1/Child").activeSelf);
		Assert.False(Flight(1).GetComponent<UITexture>().enabled);

		// A press on the page's button, LevelSelection6, loads Loading_page with LevelNum 6 and
		// 2nd_World to load.
		Input.SetMouseButton(0, true);
		Frames(1);
		Assert.Equal("Loading_page", Application.loadedLevelName);
		Assert.Equal(6, PlayerPrefs.GetInt("LevelNum"));
		Assert.Equal("2nd_World", PlayerPrefs.GetString("LevelToLoad"));
	}

	[Fact]
	public void SwipeStepsTheWorldTheWayTheStripMoves()
	{
		Level_Selection_Screen screen = Strip(1, 1);
		screen.IsTouchCtrl = true;
		// A swipe to the left steps to world 1, as the mouse drag does.
		Swipe(800f, 400f);
		Frames(300);

		Assert.Equal(1, screen.countWorlds);
		Assert.InRange(GameObject.Find("AllPanels").transform.localPosition.x, -501f, -490f);
		Assert.Equal(3, Flight(1).GetComponent<UITexture>().depth);

		// Back at world 0 a further swipe right moves nothing.
		Swipe(400f, 800f);
		// The first swipe right returns to world 0, and the second must leave the strip there,
		// near 0.
		Swipe(400f, 800f);
		Frames(300);
		Assert.Equal(0, screen.countWorlds);
		Assert.InRange(GameObject.Find("AllPanels").transform.localPosition.x, -10f, 1f);
	}

	[Fact]
	public void LastLevelOfTheLastWorldCanBeChosen()
	{
		Level_Selection_Screen screen = Strip(25, 5);
		screen.IsMouseCtrl = true;
		// There are only four steps from world 0, so the strip stops at -2000, four times -500,
		// and the fifth drag moves nothing.
		for (int i = 0; i < 5; i++)
		{
			Drag(new Vector3(800f, 360f, 0f), new Vector3(400f, 360f, 0f));
		}
		Frames(300);
		Assert.Equal(-2000f, screen.posValue);
		// A tap opens world 4's page, and a press on LevelSelection25 loads level 25 in 5th_World.
		Drag(Centre, Centre);
		Input.SetMouseButton(0, true);
		Frames(1);

		Assert.Equal("Loading_page", Application.loadedLevelName);
		Assert.Equal(25, PlayerPrefs.GetInt("LevelNum"));
		Assert.Equal("5th_World", PlayerPrefs.GetString("LevelToLoad"));
	}

	[Fact]
	public void EachLevelOpensOnceFinalLevelNumReachesIt()
	{
		List<string> loads = new List<string>();
		// Each level load is recorded through the host's callback.
		EngineHost.LevelLoaded = loads.Add;
		NewLevelSelection sel = Make<NewLevelSelection>("LevelSelection");
		string[] worlds = { "Level_3", "2nd_World", "3rd_World", "4th_World", "5th_World" };
		for (int n = 1; n <= 25; n++)
		{
			MethodInfo choose = typeof(NewLevelSelection).GetMethod("LevelSel" + n);
			// With FinalLevelNum one below the level, the button leaves LevelNum 0, except level
			// 1, which opens at 0. At FinalLevelNum equal to n it sets LevelNum and the world (n -
			// 1) / 5, so level 6 gives 2nd_World.
			PlayerPrefs.SetInt("LevelNum", 0);
			PlayerPrefs.SetInt("FinalLevelNum", n - 1);
			choose.Invoke(sel, null);
			Assert.Equal(n == 1 ? 1 : 0, PlayerPrefs.GetInt("LevelNum"));
			PlayerPrefs.SetInt("FinalLevelNum", n);
			choose.Invoke(sel, null);
			Assert.Equal(n, PlayerPrefs.GetInt("LevelNum"));
			Assert.Equal(worlds[(n - 1) / 5], PlayerPrefs.GetString("LevelToLoad"));
		}
		// That makes 25 opens plus level 1's extra one, 26 loads, each of Loading_page.
		Assert.Equal(26, loads.Count);
		Assert.All(loads, name => Assert.Equal("Loading_page", name));
	}

	[Fact]
	public void SelectionTotalsMedalsPerWorldAndOpensReachedLevels()
	{
		for (int n = 1; n <= 25; n++)
		{
			// Level n gets n % 3 + 1 medals, so world 1 (levels 1 to 5) totals 2+3+1+2+3 = 11, and
			// worlds 2 to 5 total 9, 10, 11 and 9, each out of 15.
			PlayerPrefs.SetInt("Medals" + n, n % 3 + 1);
		}
		PlayerPrefs.SetInt("LevelNum", 9);
		NewLevelSelection sel = Selection(7);
		Frames(1);

		Assert.Equal("11/15", sel.W1_Medals.GetComponent<UILabel>().text);
		Assert.Equal("9/15", sel.W2_Medals.GetComponent<UILabel>().text);
		Assert.Equal("10/15", sel.W3_Medals.GetComponent<UILabel>().text);
		Assert.Equal("11/15", sel.W4_Medals.GetComponent<UILabel>().text);
		Assert.Equal("9/15", sel.W5_Medals.GetComponent<UILabel>().text);
		// Level 2 has 3 medals and lights Medal3; level 3 has 1, so Medal1 lights and Medal2 does
		// not. Level 8, above FinalLevelNum 7, stays locked and unlit while level 7 opens with its
		// number at depth 3. FinalLevelNum then reads 9, the LevelNum set before.
		Assert.Equal(Color.white, Part<UISprite>(2, "Medal3").color);
		Assert.Equal(Color.white, Part<UISprite>(3, "Medal1").color);
		Assert.NotEqual(Color.white, Part<UISprite>(3, "Medal2").color);
		Assert.NotEqual(Color.white, Part<UISprite>(8, "Medal1").color);
		Assert.False(Part<UISprite>(7, "Lock").enabled);
		Assert.Equal(3, Part<UILabel>(7, "No").depth);
		Assert.True(Part<UISprite>(8, "Lock").enabled);
		Assert.Equal(9, PlayerPrefs.GetInt("FinalLevelNum"));
	}

	[Fact]
	public void WorldScrollGrowsTheCentredBackgroundAndShrinksItsNeighbours()
	{
		// Level 1 has 2 medals and level 2 has 1, with level 2 as the last one reached.
		PlayerPrefs.SetInt("FinalLevelNum", 2);
		PlayerPrefs.SetInt("Medals1", 2);
		PlayerPrefs.SetInt("Medals2", 1);
		LevelButtons();
		GameObject grid = Child(Make("Scroll View"), Make<UICenterOnChild>("UIGrid").gameObject, Vector3.zero);
		for (int i = 0; i < 5; i++)
		{
			// Worlds sit 100 apart, from -200 to 200 in the grid, so World_2 starts centred; each
			// has a background at 0.8 and a selection backdrop at 1.2.
			GameObject world = Child(grid, Make("World_" + i), new Vector3(100f * (i - 2), 0f, 0f));
			Child(Child(world, Make("BgPanel"), Vector3.zero), Make<TweenAlpha>("UISprite1").gameObject, Vector3.zero).transform.localScale = Vector3.one * 0.8f;
			GameObject back = Child(Child(world, Make("LevelSelectPanel"), Vector3.zero), Make<TweenColor>("LevelSelctBg").gameObject, Vector3.zero);
			back.transform.localScale = Vector3.one * 1.2f;
			back.GetComponent<TweenColor>().enabled = false;
			back.AddComponent<TweenScale>().enabled = false;
		}
		ScrollSelect scroll = Make<ScrollSelect>("Scroll");
		Frames(300);

		// Medal2 has depth 2 on level 1, which has 2 medals, and 0 on level 2, which has 1; level
		// 2 is open and level 3 locked.
		Assert.Equal(2, Part<UISprite>(1, "Medal2").depth);
		Assert.Equal(0, Part<UISprite>(2, "Medal2").depth);
		Assert.False(Part<UISprite>(2, "Lock").enabled);
		Assert.True(Part<UISprite>(3, "Lock").enabled);
		// The centred World_2 background grows to 1 and its neighbour World_1 shrinks to 0.5,
		// while World_0, two away, keeps 0.8. World_3's backdrop drops to 1 while World_2's keeps
		// 1.2.
		Assert.Equal(1f, GameObject.Find("World_2/BgPanel/UISprite1").transform.localScale.x, 2);
		Assert.Equal(0.5f, GameObject.Find("World_1/BgPanel/UISprite1").transform.localScale.x, 2);
		Assert.Equal(0.8f, GameObject.Find("World_0/BgPanel/UISprite1").transform.localScale.x, 2);
		Assert.Equal(1f, GameObject.Find("World_3/LevelSelectPanel/LevelSelctBg").transform.localScale.x, 2);
		Assert.Equal(1.2f, GameObject.Find("World_2/LevelSelectPanel/LevelSelctBg").transform.localScale.x, 2);

		// Moving the grid 100 to the left centres World_3, which grows to 1, while World_2 and
		// World_4 on either side shrink to 0.5.
		grid.transform.localPosition = new Vector3(-100f, 0f, 0f);
		Frames(300);
		Assert.Equal(1f, GameObject.Find("World_3/BgPanel/UISprite1").transform.localScale.x, 2);
		Assert.Equal(0.5f, GameObject.Find("World_2/BgPanel/UISprite1").transform.localScale.x, 2);
		Assert.Equal(0.5f, GameObject.Find("World_4/BgPanel/UISprite1").transform.localScale.x, 2);

		scroll.BaseButt();
		Assert.Equal("new_menu_Page", Application.loadedLevelName);
	}

	[Fact]
	public void PageButtonsStepPagesWithinOneToFive()
	{
		SpringPanel spring = Make<SpringPanel>("Scroll View");
		ButtonScript pages = Make<ButtonScript>("Pages");
		pages.Dots = Make<UITexture>("Dots").gameObject;
		pages.Dot1 = new Texture();
		pages.Dot2 = new Texture();
		pages.Dot4 = new Texture();
		pages.Dot5 = new Texture();
		Frames(1);
		Assert.Same(pages.Dot1, pages.Dots.GetComponent<UITexture>().mainTexture);

		// On page 1, RightButton must leave the target at 0; LeftButton moves 1200 left to page 2
		// and shows its dot texture.
		pages.RightButton();
		Assert.Equal(0f, spring.target.x);
		pages.LeftButton();
		Frames(120);
		Assert.Equal(-1200f, spring.transform.localPosition.x, 1);
		Assert.Same(pages.Dot2, pages.Dots.GetComponent<UITexture>().mainTexture);

		// Four more presses stop at page 5, -4800, with the last press ignored; RightButton then
		// returns to page 4 at -3600.
		for (int i = 0; i < 4; i++)
		{
			pages.LeftButton();
		}
		Frames(1);
		Assert.Equal(-4800f, spring.target.x);
		Assert.Same(pages.Dot5, pages.Dots.GetComponent<UITexture>().mainTexture);
		pages.RightButton();
		Frames(1);
		Assert.Equal(-3600f, spring.target.x);
		Assert.Same(pages.Dot4, pages.Dots.GetComponent<UITexture>().mainTexture);

		pages.Abort();
		Assert.Equal("new_menu_Page", Application.loadedLevelName);
	}

	[Fact]
	public void EachLevelButtonSetsOnlyItsOwnFlag()
	{
		for (int n = 1; n <= 10; n++)
		{
			// A new component for each n means no flag from an earlier press carries over; ButtonN
			// must set LevelSelectedN and leave the other nine false.
			LevelSelection levels = Make<LevelSelection>("Levels");
			Frames(1);
			typeof(LevelSelection).GetMethod("Button" + n).Invoke(levels, null);
			for (int k = 1; k <= 10; k++)
			{
				FieldInfo flag = typeof(LevelSelection).GetField("LevelSelected" + k, BindingFlags.Instance | BindingFlags.NonPublic);
				Assert.Equal(k == n, (bool)flag.GetValue(levels));
			}
		}
	}

	[Fact]
	public void LoadingScreenLoadsTheStoredLevel()
	{
		// The level named in LevelToLoad must load within the first frame.
		PlayerPrefs.SetString("LevelToLoad", "3rd_World");
		Make<LoadingRobo>("Loading");
		Frames(1);
		Assert.Equal("3rd_World", Application.loadedLevelName);
	}
}
