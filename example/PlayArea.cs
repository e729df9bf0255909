// The engine's part for playing a level, in its plainest form: it loads the level's world,
// builds the play area as the scene would hold it (blank objects with the components the scripts
// read), adds the prefabs the scripts load, runs the frames and stands in for the player's finger.
using System;
using System.IO;
using UnityEngine;

/// <summary>
/// Holds the objects of one play world after its scene loads, and fills the fields of each game
/// script that the scripts would otherwise get from the scene editor. Play drives a whole level
/// through this class from a static entry point.
/// </summary>
public class PlayArea
{
	// The road's layer, which the grenade marker and the drone's bullets look for.
	public const int RoadLayer = 8;

	/// <summary>
	/// Set by OnLevelLoaded each time a scene loads. It holds the area of the loaded play world, or
	/// null when the loaded scene is not one of the five play worlds. Play reads it again every
	/// frame.
	/// </summary>
	public static PlayArea Current;

	/// <summary>
	/// The scene name the area was built for, which is one of the names WorldOf returns. BuildWorld
	/// compares it to decide which world-only triggers to add.
	/// </summary>
	public readonly string World;
	public GameObject Holder, UIRoot, Slider, LevelFail, LevelCompleted, Wall, SubmitScore, Level4Pop, VisTarget;
	public UILabel WaveCount, RoboCount, LevelNumber;
	public Automation Turret;
	public MouseControl Aiming;
	public gun_switching_anim Guns;
	public NewRoboInstantiation Waves;
	public GUIPlayArea Gui;
	public Medals Medals;
	public Pop_Up PopUp;
	public Life PowerBar;
	public GoodRbo_init GoodRobos;
	public TouchController Touch;
	public GameObject[] SpawnPoints = new GameObject[6];

	/// <summary>
	/// Route points shared by the prefabs in BuildPrefabs. BuildWorld fills them, so the
	/// constructor must run BuildWorld before BuildPrefabs.
	/// </summary>
	Transform[] world1, world1Scnd, world2, world3, world4;
	Transform scndWorld, thrdWorld;
	GameObject destroWall;

	public static string WorldOf(int level)
	{
		// Five levels per world from level 6 on. For example, 3 gives Level_3, 7 gives 2nd_World,
		// 12 gives 3rd_World, 18 gives 4th_World, and 21 and above give 5th_World. Zero and
		// negative levels also fall into Level_3.
		if (level <= 5)
		{
			return "Level_3";
		}
		return level <= 10 ? "2nd_World" : level <= 15 ? "3rd_World" : level <= 20 ? "4th_World" : "5th_World";
	}

	// Like a level button: stores the level (and the furthest level at least that high) and loads
	// its world. A player who has seen the tips has every tutorial and popup flag set.
	public static void Load(int level, bool tipsSeen)
	{
		// The handler is set before the load is asked for, so the area for the new world is built
		// from the scene name the load reports.
		EngineHost.LevelLoaded = OnLevelLoaded;
		PlayerPrefs.SetInt("LevelNum", level);
		// FinalLevelNum only ever rises. Replaying level 3 after reaching level 8 leaves it at 8.
		if (PlayerPrefs.GetInt("FinalLevelNum") < level)
		{
			PlayerPrefs.SetInt("FinalLevelNum", level);
		}
		if (tipsSeen)
		{
			// Writes keys such as L1_Popup and L5_Popup set to 1 for the listed levels. Other
			// levels get no flag from here.
			foreach (int n in new int[] { 1, 5, 6, 10, 11, 15, 16, 20, 21 })
			{
				PlayerPrefs.SetInt("L" + n + "_Popup", 1);
			}
		}
		Application.LoadLevel(WorldOf(level));
	}

	static void OnLevelLoaded(string name)
	{
		// Any other scene name, such as a menu, clears Current, and that ends Play's loop on its
		// next check.
		bool play = name == "Level_3" || name == "2nd_World" || name == "3rd_World" || name == "4th_World" || name == "5th_World";
		Current = play ? new PlayArea(name) : null;
	}

	// Plays a level from its button to its outcome or until the game time is up, with the finger
	// aiming and firing every quarter second; prints a line at each wave and the outcome.
	public static string Play(int level, float seconds, TextWriter log)
	{
		Load(level, true);
		string wave = "";
		float untilShot = 0f;
		string outcome = "time up";
		// Fixed steps of 1/60 s, so 900 seconds run 54000 frames unless an outcome, a quit or a
		// scene change comes first.
		for (int frame = 0; frame < seconds * 60f; frame++)
		{
			EngineHost.Frame(1f / 60f);
			PlayArea area = Current;
			if (area == null || EngineHost.QuitRequested)
			{
				break;
			}
			// wave starts empty, so the first non-empty wave text is logged, and after that only
			// changes are logged.
			if (area.WaveCount.text != wave)
			{
				wave = area.WaveCount.text;
				log.WriteLine("wave:" + wave);
			}
			// Counts down in Time.deltaTime. With the 0.25 reload, the finger taps about four
			// times per second of game time.
			untilShot -= Time.deltaTime;
			if (untilShot <= 0f)
			{
				untilShot = 0.25f;
				area.Finger();
			}
			// Only for level 4. When the game is paused and Level4Pop has moved left of x 1000 (it
			// is built at 1877), the popup's level4_Popup is called on each such frame.
			if (level == 4 && Time.timeScale == 0f && area.Level4Pop.transform.localPosition.x < 1000f)
			{
				area.PopUp.level4_Popup();
			}
			// If both panels are in on the same frame, LevelCompleted takes precedence.
			if (SprungIn(area.LevelCompleted) || SprungIn(area.LevelFail))
			{
				outcome = SprungIn(area.LevelCompleted) ? "LevelCompleted" : "LevelFail";
				break;
			}
		}
		// The summary reads the counters the game scripts keep in PlayerPrefs. The medal key is
		// built from the level, for example Medals4.
		log.WriteLine("level " + level + ": " + outcome + ", kills " + PlayerPrefs.GetInt("Died") + ", score " + PlayerPrefs.GetInt("FinalScore")
			+ ", medal " + PlayerPrefs.GetInt("Medals" + level) + ", LevelNum " + PlayerPrefs.GetInt("LevelNum"));
		return outcome;
	}

	// A result panel is in when it has come to the middle of the screen.
	public static bool SprungIn(GameObject panel)
	{
		// Both result panels are built at (0, 1000, 0), a distance of 1000, so this stays false
		// until a script moves a panel to within 1 unit of its parent's origin.
		return panel.transform.localPosition.magnitude < 1f;
	}

	// The player's finger: turns the guns toward the closest robot and taps the fire button.
	public void Finger()
	{
		// Takes the target from the static that Targetting keeps. With no target, the guns keep
		// their aim but still fire.
		GameObject target = Targetting.closestPlayer;
		if (target != null)
		{
			// Yaw is atan2(x, z) around the vertical axis, so d = (10, 0, 10) gives 45 degrees.
			// Pitch is the negated elevation, so a target below the holder gives a positive angle:
			// d = (0, -3, 4) has flat 4 and gives about +36.9 degrees.
			Vector3 d = target.transform.position - Holder.transform.position;
			float flat = Mathf.Sqrt(d.x * d.x + d.z * d.z);
			Aiming.Aim((float)Math.Atan2(d.x, d.z) * Mathf.Rad2Deg, -(float)Math.Atan2(d.y, flat) * Mathf.Rad2Deg);
		}
		Turret.Shoot();
	}

	PlayArea(string world)
	{
		// The order matters. BuildTurret makes VisTarget and the Grand_sound object,
		// BuildInterface hands Turret its slider and uses VisTarget, and BuildPrefabs uses the
		// route points from BuildWorld and finds Grand_sound by name.
		World = world;
		BuildWorld();
		BuildTurret();
		BuildInterface();
		BuildPrefabs();
	}

	static GameObject Make(string name, GameObject parent, float x, float y, float z)
	{
		GameObject go = new GameObject(name);
		if (parent != null)
		{
			// worldPositionStays is false, so the position set below is relative to the parent.
			// Without a parent it is the world position.
			go.transform.SetParent(parent.transform, false);
		}
		go.transform.localPosition = new Vector3(x, y, z);
		return go;
	}

	static GameObject Make(string name, GameObject parent)
	{
		return Make(name, parent, 0f, 0f, 0f);
	}

	static GameObject Hidden(string name, GameObject parent)
	{
		GameObject go = Make(name, parent);
		go.SetActive(false);
		return go;
	}

	/// <summary>
	/// Boxes are always made at the root, so position is in world space.
	/// </summary>
	static GameObject Box(string name, string tag, Vector3 position, Vector3 size, bool trigger)
	{
		GameObject go = Make(name, null, position.x, position.y, position.z);
		go.tag = tag;
		BoxCollider box = go.AddComponent<BoxCollider>();
		box.size = size;
		box.isTrigger = trigger;
		return go;
	}

	static UILabel Label(string name, GameObject parent)
	{
		return Make(name, parent).AddComponent<UILabel>();
	}

	static GameObject Button(string name, GameObject parent)
	{
		GameObject go = Make(name, parent);
		go.AddComponent<UISprite>();
		go.AddComponent<BoxCollider>();
		return go;
	}

	/// <summary>
	/// Makes one root object per x, all at the same z, named with the index appended. For example,
	/// Points("World1_", 50, -6, -2) gives World1_0 at (-6, 0, 50) and World1_1 at (-2, 0, 50).
	/// </summary>
	static Transform[] Points(string name, float z, params float[] xs)
	{
		Transform[] points = new Transform[xs.Length];
		for (int i = 0; i < xs.Length; i++)
		{
			points[i] = Make(name + i, null, xs[i], 0f, z).transform;
		}
		return points;
	}

	// The road runs along +z toward the turret; the wall's trigger lies just ahead of it.
	void BuildWorld()
	{
		GameObject camera = Make("Main Camera", null, 0f, 6f, 0f);
		camera.tag = "MainCamera";
		camera.AddComponent<Camera>();
		camera.AddComponent<camera_shake>();
		// Centred at z 60 with depth 140, so the road spans z -10 to 130 under the turret, the
		// walls and the spawn points. It goes on RoadLayer so the layer masks below can hit it.
		Box("road_collider", "Road", new Vector3(0f, -0.5f, 60f), new Vector3(80f, 1f, 140f), false).layer = RoadLayer;
		// The wall trigger sits at z 16 and the destroyer's wall at z 20, both ahead of the holder
		// at z 9. Robots walking toward the turret reach Destro_Wall first.
		Wall = Box("Wall", "Wall", new Vector3(0f, 1.5f, 16f), new Vector3(80f, 3f, 2f), true);
		destroWall = Box("Destro_Wall", "Destro_Wall", new Vector3(0f, 1.5f, 20f), new Vector3(80f, 3f, 2f), true);
		if (World == "Level_3")
		{
			Box("1st_World", "1st_World", new Vector3(0f, 1.5f, 55f), new Vector3(80f, 3f, 2f), true);
		}
		if (World == "2nd_World")
		{
			Box("LeftSide", "LeftSide", new Vector3(0f, 1.5f, 45f), new Vector3(80f, 3f, 2f), true);
		}
		string[] waves = { "SecondWave", "ThirdWave", "FourthWave" };
		for (int i = 0; i < waves.Length; i++)
		{
			// The three wave triggers stand at z 75, 70 and 65 with their colliders off. They
			// remain off unless some script enables them.
			Box(waves[i], waves[i], new Vector3(0f, 1.5f, 75f - 5f * i), new Vector3(80f, 3f, 2f), true).GetComponent<BoxCollider>().enabled = false;
		}
		world1 = Points("World1_", 50f, -6f, -2f, 2f, 6f);
		world1Scnd = Points("World1Scnd_", 10f, -3f, -1f, 1f, 3f);
		world2 = Points("World2_", 40f, -8f, -5f, -2f, 2f, 5f, 8f);
		world3 = Points("World3_", 10f, -3f, -1f, 1f, 3f);
		world4 = Points("World4_", 10f, -3f, -1f, 1f, 3f);
		scndWorld = Make("Main_Player_ScndWorld", null, 0f, 0f, 10f).transform;
		thrdWorld = Make("Main_Player_ThrdWorld", null, 0f, 0f, 10f).transform;
		// Six spawn points at z 90, with the four outer ones first. CarryEarlySpawner relies on
		// that order when it takes indices 0 to 3.
		float[] xs = { -9f, -3f, 3f, 9f, -6f, 6f };
		for (int i = 0; i < SpawnPoints.Length; i++)
		{
			SpawnPoints[i] = Make("Roboposition" + i, null, xs[i], 0f, 90f);
		}
		for (int i = 0; i < 4; i++)
		{
			// Four points at x -7.5, -2.5, 2.5 and 7.5. They are found only by name, since no
			// field keeps them.
			Make("gdpose" + i, null, -7.5f + 5f * i, 0f, 90f);
		}
	}

	// The guns sit on a holder the aim turns; each gun set has its own barrels.
	void BuildTurret()
	{
		Holder = Make("Main_gun_holder", null, 0f, 3.3f, 9f);
		GameObject guns = Make("guns", Holder, 0f, 0f, -1.5f);
		GameObject laser = Make("LaserGun", guns);
		Make("Barrel", Make("Laser_Gun", laser, -0.6f, 0f, 0f), 0f, 0f, 1f);
		Make("Barrel1", Make("Laser_Gun1", laser, 0.6f, 0f, 0f), 0f, 0f, 1f);
		GameObject electro = Make("ElectroGun", guns);
		Make("Electro_base", electro);
		GameObject left = Make("Electro_Gun", electro, -0.6f, 0f, 0f);
		left.AddComponent<Animation>()["Electro_Fire"].length = 1f;
		Make("Barrel", left, 0f, 0f, 1f);
		GameObject right = Make("Electro_Gun1", electro, 0.6f, 0f, 0f);
		right.AddComponent<Animation>()["Electro_Fire"].length = 1f;
		Make("Barrel1", right, 0f, 0f, 1f);
		// Only the laser set starts active. The electro and contact sets are switched off here,
		// and the gun switching component is given all three.
		electro.SetActive(false);
		GameObject contact = Make("Contact_destroyer", guns);
		Make("contact_dest_barrel", Make("Contact_dest", contact), 0f, 0f, 1f);
		contact.SetActive(false);
		Make("crosshair", Holder, 0f, 0f, 40f);
		// The far crosshair is at 40 and the near one at 20 along the holder's forward axis, so
		// they turn with the aim.
		Make("crosshairs", Holder, 0f, 0f, 20f).AddComponent<Renderer>();
		VisTarget = Hidden("vis_target", null);
		foreach (string sound in new string[] { "Grand_sound", "LaserGun_Sound", "ElectroGun_Sound", "ContactDestoyer_Sound" })
		{
			Make(sound, null).AddComponent<AudioSource>();
		}

		Turret = Holder.AddComponent<Automation>();
		Turret.Alaram_Sound = Make("Alaram_Sound", null);
		Turret.Drone_Sound = Make("Drone_Sound", null);
		Turret.AirStrike_sound = Make("AirStrike_sound", null);
		Turret.Emp_sound = Make("Emp_sound", null);
		Turret.PlayArea_BgSound = Make("PlayArea_BgSound", null);
		foreach (GameObject sound in new GameObject[] { Turret.Alaram_Sound, Turret.Drone_Sound, Turret.AirStrike_sound, Turret.Emp_sound, Turret.PlayArea_BgSound })
		{
			sound.AddComponent<AudioSource>();
		}
		Turret.LaserGun = laser;
		Turret.ElectroGun = electro;
		Turret.Contact_destroyer = contact;
		Turret.Main_gun = Holder;
		Turret.vis_target = VisTarget;
		// A mask with only bit 8 set (256), so the turret's ray test hits only the road.
		Turret.layers = 1 << RoadLayer;
		Turret.gun_particle1 = Hidden("gun_particle1", Holder);
		Turret.gun_particle2 = Hidden("gun_particle2", Holder);
		Turret.Emp_paricle = Hidden("Emp_paricle", Holder);
		Aiming = Holder.AddComponent<MouseControl>();
		Touch = Make("TouchController", null).AddComponent<TouchController>();
		// The aim reads this controller, whose Awake also makes it the one CFInput reads.
		Aiming.ctrl = Touch;
		Holder.AddComponent<Targetting>();
		Guns = guns.AddComponent<gun_switching_anim>();
		Guns.laser_gun = laser;
		Guns.ectro_gun = electro;
		Guns.contact_destroy_gun = contact;
	}

	// The interface: meter, result panels off screen, labels, buttons, tips and popups.
	void BuildInterface()
	{
		UIRoot = Make("UI Root", null);
		UIRoot.AddComponent<UIPanel>();
		Slider = Make("Slider", UIRoot);
		Slider.AddComponent<UISlider>();
		Turret.powerSlider = Slider;
		// Both result panels start 1000 units up, off screen. Play treats them as shown only once
		// a script brings them to the middle.
		LevelFail = Make("LevelFail", UIRoot, 0f, 1000f, 0f);
		LevelCompleted = Make("LevelCompleted", UIRoot, 0f, 1000f, 0f);

		Waves = UIRoot.AddComponent<NewRoboInstantiation>();
		Waves.Roboposition = SpawnPoints;
		Waves.Gun_Pointer = Make("Gun_Pointer", UIRoot);
		Waves.wave_1 = Hidden("wave_1", UIRoot);
		Waves.wave_2 = Hidden("wave_2", UIRoot);
		Waves.wave_3 = Hidden("wave_3", UIRoot);
		Waves.wave1_completed = Hidden("wave1_completed", UIRoot);
		Waves.wave2_completed = Hidden("wave2_completed", UIRoot);
		foreach (GameObject banner in new GameObject[] { Waves.wave_1, Waves.wave_2, Waves.wave_3, Waves.wave1_completed, Waves.wave2_completed })
		{
			// Every wave banner gets a label at full alpha, and each banner stays inactive until
			// shown.
			banner.AddComponent<UILabel>().alpha = 1f;
		}
		WaveCount = Label("wave_count", UIRoot);
		RoboCount = Label("Robo_Count", UIRoot);
		LevelNumber = Label("level_number", UIRoot);
		Waves.wave_count = WaveCount.gameObject;
		Waves.Robo_Count = RoboCount.gameObject;
		Waves.level_number = LevelNumber.gameObject;

		Gui = UIRoot.AddComponent<GUIPlayArea>();
		Gui.powerSlider = Slider;
		Gui.vis_target = VisTarget;
		Gui.layers = 1 << RoadLayer;
		Gui.Granade = Button("Granade", UIRoot);
		Gui.EmpBlast = Button("EmpBlast", UIRoot);
		Gui.Airstrik = Button("Airstrik", UIRoot);
		Gui.Drone = Button("Drone", UIRoot);
		Gui.PauseButt = Button("PauseButt", UIRoot);
		Gui.distShotAtFail = Label("distShotAtFail", LevelFail).gameObject;
		Gui.docxSavedAtFail = Label("docxSavedAtFail", Make("docx_row", LevelFail)).gameObject;
		Gui.Destro_Fail = Label("Destro_Fail", Make("destro_row", LevelFail)).gameObject;
		Gui.Noof_Kills_Fail = Label("Noof_Kills_Fail", LevelFail).gameObject;
		Gui.ScoreAtFail = Label("ScoreAtFail", LevelFail).gameObject;
		Gui.distShotAtAccomplish = Label("distShotAtAccomplish", LevelCompleted).gameObject;
		Gui.docxsSavedAtAccomplish = Label("docxsSavedAtAccomplish", Make("docx_row", LevelCompleted)).gameObject;
		Gui.Destro_Accomplish = Label("Destro_Accomplish", Make("destro_row", LevelCompleted)).gameObject;
		Gui.Noof_Kills_Accomplish = Label("Noof_Kills_Accomplish", LevelCompleted).gameObject;
		// The destroyer rows are off until a level with a destroyer shows them.
		Gui.Destro_Fail.transform.parent.gameObject.SetActive(false);
		Gui.Destro_Accomplish.transform.parent.gameObject.SetActive(false);
		Gui.pause_Panel = Make("pause_Panel", UIRoot, 0f, 500f, 0f);
		// The panels and tips start at off-screen offsets: the pause panel 500 up, the exit panel
		// 1050 right, the tutorials 350 up, and powerUp1 695 left.
		Gui.Exit_panel = Make("Exit_panel", UIRoot, 1050f, 0f, 0f);
		Gui.Exit_butt = Make("Exit_butt", Gui.Exit_panel);
		Gui.Cancel_Butt = Make("Cancel_Butt", Gui.Exit_panel);
		Gui.BaseButt = Make("BaseButt", Gui.pause_Panel);
		Gui.RestartButt = Make("RestartButt", Gui.pause_Panel);
		Gui.ResumeButt = Make("ResumeButt", Gui.pause_Panel);
		GameObject tips = Make("tips", UIRoot);
		Gui.tutorial1 = Make("tutorial1", tips, 0f, 350f, 0f);
		Gui.tutorial2 = Make("tutorial2", tips, 0f, 350f, 0f);
		Gui.tutorial3 = Make("tutorial3", tips, 0f, 350f, 0f);
		Hidden("tutorial_next", tips);
		Gui.dangertutorial = Make("dangertutorial", tips, 0f, 350f, 0f);
		// The spring starts disabled, and the danger tutorial stays where it is built until the
		// component is enabled.
		SpringPanel danger = Gui.dangertutorial.AddComponent<SpringPanel>();
		danger.enabled = false;
		Gui.powerUp1 = Make("powerUp1", UIRoot, -695f, 0f, 0f);
		Hidden("powerUp1_close", Gui.powerUp1);
		foreach (GameObject tip in new GameObject[] { Gui.tutorial1, Gui.tutorial2, Gui.tutorial3, Gui.dangertutorial, Gui.powerUp1 })
		{
			tip.AddComponent<TypewriterEffect>().enabled = false;
		}
		Gui.TiltTutorial = Make("TiltTutorial", tips);
		Gui.DocxTutorial = Make("DocxTutorial", tips);
		for (int i = 0; i < 4; i++)
		{
			// Four children named 0 to 3, parked 1200 to the right. They are reached only by name.
			Make(i.ToString(), tips, 1200f, 0f, 0f);
		}
		Gui.Level5_pop = Make("Level5_pop", UIRoot, -697f, 0f, 0f);
		Hidden("power_tip", Gui.Level5_pop);
		Hidden("powerup_tip", Gui.Level5_pop);
		Gui.powermeter = Make("powermeter", UIRoot);
		Gui.powerCooldwn = Make("powerCooldwn", UIRoot);
		Gui.Text321go = Make("Text321go", UIRoot);
		Gui.textGo = Hidden("textGo", Gui.Text321go);
		Gui.text_1 = Hidden("text_1", Gui.Text321go);
		Gui.text_2 = Hidden("text_2", Gui.Text321go);
		Gui.text_3 = Hidden("text_3", Gui.Text321go);
		Gui.star1 = Make("star1", LevelCompleted);
		Gui.star2 = Make("star2", LevelCompleted);
		Gui.star3 = Make("star3", LevelCompleted);
		foreach (GameObject star in new GameObject[] { Gui.star1, Gui.star2, Gui.star3 })
		{
			star.AddComponent<UISprite>();
			star.AddComponent<TweenScale>().enabled = false;
		}
		Gui.Particle1 = Hidden("Particle1", LevelCompleted);
		Gui.Particle2 = Hidden("Particle2", LevelCompleted);
		Gui.Particle3 = Hidden("Particle3", LevelCompleted);
		Gui.alaram_sound = Make("alaram_sound", UIRoot);

		Medals = UIRoot.AddComponent<Medals>();
		Medals.ScoreAtAccomplish = Label("ScoreAtAccomplish", LevelCompleted).gameObject;
		SubmitScore = Make("SubmitScore", UIRoot, 0f, -500f, 0f);
		Medals.SubmitScore = SubmitScore;
		PopUp = UIRoot.AddComponent<Pop_Up>();
		// Built at x 1877. Play's level 4 check looks for it to have come left of 1000.
		Level4Pop = Make("Level4_pop", UIRoot, 1877f, 0f, 0f);
		PopUp.Level4_pop = Level4Pop;

		GameObject bar = Make("PowerUpBar", UIRoot);
		bar.AddComponent<Renderer>();
		PowerBar = bar.AddComponent<Life>();
		bar.AddComponent<PowerUpLaunch>();
		GoodRobos = Make("GoodRobos", null).AddComponent<GoodRbo_init>();
	}

	// The early levels' spawner, carried in place of NewRoboInstantiation (call it before the first
	// frame): RoboIntianting spawns at four points and shows its own wave banners.
	public RoboIntianting CarryEarlySpawner()
	{
		// Disabling the wave spawner before the first frame keeps both spawners from running.
		// Called later, the newer spawner may already have spawned.
		Waves.enabled = false;
		RoboIntianting early = UIRoot.AddComponent<RoboIntianting>();
		for (int i = 0; i < 4; i++)
		{
			// RoboIntianting fills gposition from the first four spawn points, at x -9, -3, 3 and
			// 9.
			early.gposition[i] = SpawnPoints[i];
		}
		early.ScndWave = Hidden("ScndWave", UIRoot);
		early.ThrdWave = Hidden("ThrdWave", UIRoot);
		early.ForthWave = Hidden("ForthWave", UIRoot);
		return early;
	}

	// The prefabs the scripts load, as assets out of the scene.
	void BuildPrefabs()
	{
		Resources.Add("SingleCube", Make("SingleCube", null).AddComponent<CubeObjs>().gameObject);

		// Robo0 and Fuffy share the same body and script. Only the flag set on each, and the tag,
		// tell them apart.
		NavMesh mini = Enemy("Robo0", "Minimop").AddComponent<NavMesh>();
		mini.Minimop = true;
		Route(mini);
		Resources.Add("Robo0", mini.gameObject);
		NavMesh fuffy = Enemy("Fuffy", "Fuppy").AddComponent<NavMesh>();
		fuffy.Fuffy = true;
		Route(fuffy);
		Resources.Add("Fuffy", fuffy.gameObject);

		Dro_NavMesh drowin = Enemy("Drowin", "Drowin").AddComponent<Dro_NavMesh>();
		drowin.World2_Frst = world2;
		drowin.World3_FrstPos = world3;
		drowin.World4_FrstPos = world4;
		drowin.Main_Player_ScndWorld = scndWorld;
		// GetChild(0) and GetChild(3) depend on the child order Enemy builds: health_bar first and
		// particle fourth.
		drowin.RObo_Health_Bar = drowin.transform.GetChild(0).gameObject;
		drowin.Heath = 1f;
		drowin.Drown_particle = drowin.transform.GetChild(3).gameObject;
		Resources.Add("Drowin", drowin.gameObject);

		GameObject viphexBody = Enemy("Viphex", "Viphex");
		Viphex_Nav viphex = viphexBody.AddComponent<Viphex_Nav>();
		viphex.ViphexHealth = 160;
		viphex.Heath = 1f;
		viphex.RObo_Health_Bar = viphexBody.transform.GetChild(0).gameObject;
		viphex.World4_FrstPos = world4;
		Resources.Add("Viphex", viphexBody);

		GameObject destroBody = Enemy("Destro_Bad", "Destro");
		// The destroyer moves at 4 and has a one second attack clip. Its two route arrays keep
		// only the middle points, at x -2 and 2.
		destroBody.GetComponent<NavMeshAgent>().speed = 4f;
		destroBody.GetComponent<Animation>()["Destro_Attack"].length = 1f;
		DestroNav destro = destroBody.AddComponent<DestroNav>();
		destro.World1 = new Transform[] { world1[1], world1[2] };
		destro.World1Scnd = new Transform[] { world1Scnd[1], world1Scnd[2] };
		destro.Main_Player_ScndWorld = scndWorld;
		destro.Main_Player_ThrdWorld = thrdWorld;
		destro.Destro_Wall = destroWall;
		destro.RObo_Health_Bar = destroBody.transform.GetChild(0).gameObject;
		destro.Destro_particle = destroBody.transform.GetChild(3).gameObject;
		destro.ele_eff_left = Hidden("ele_eff_left", destroBody);
		destro.ele_eff_right = Hidden("ele_eff_right", destroBody);
		Resources.Add("Destro_Bad", destroBody);

		Resources.Add("GoodRobo", GoodRobo());
		Resources.Add("Bullet", Shot("Bullet", "Untagged", true));
		Resources.Add("electric_shot", Shot("electric_shot", "ElectricHit", false));
		// The contact shot is a trigger box one unit wide, with a destroy radius of 8.
		GameObject contactShot = Box("contact_dest", "Untagged", Vector3.zero, new Vector3(1f, 1f, 2f), true);
		contactShot.AddComponent<Contact_destroyer>().destroy_radius = 8f;
		Resources.Add("contact_dest", contactShot);

		// Starts at z 11, just ahead of the holder at (0, 3.3, 9). The model has no gravity.
		GameObject grenade = Make("Grenade", null, 0f, 3.3f, 11f);
		Grenade_mov throw_ = grenade.AddComponent<Grenade_mov>();
		throw_.grenade = Make("grenade_model", grenade);
		throw_.grenade.AddComponent<Rigidbody>().useGravity = false;
		throw_.destroy_radius = 10f;
		// The sound is found by name, so this relies on BuildTurret having made Grand_sound
		// earlier in the constructor.
		throw_.Grand_Sound = GameObject.Find("Grand_sound");
		Resources.Add("Grenade", grenade);

		GameObject drone = Make("drone", null);
		Drone_mov fly = drone.AddComponent<Drone_mov>();
		fly.drone = Make("drone_model", drone);
		fly.bull0 = Make("bull0", fly.drone, -0.5f, -0.5f, 0.5f);
		fly.bull1 = Make("bull1", fly.drone, 0.5f, -0.5f, 0.5f);
		// Its guns point down at the road ahead, where the bullets strike.
		fly.bull0.transform.localEulerAngles = new Vector3(30f, 0f, 0f);
		fly.bull1.transform.localEulerAngles = new Vector3(30f, 0f, 0f);
		fly.g_l = Hidden("g_l", fly.drone);
		fly.g_r = Hidden("g_r", fly.drone);
		Resources.Add("drone", drone);
		GameObject droneShot = Make("drone_bullets", null);
		Drone_bullet_move droneBullet = droneShot.AddComponent<Drone_bullet_move>();
		droneBullet.destroy_radius = 6f;
		// The same single-layer mask as the turret's, so the bullets' ray test stops at the road.
		droneBullet.l = 1 << RoadLayer;
		Resources.Add("drone_bullets", droneShot);
	}

	// A robot as the robot scripts and Destroy expect it: health bar (child 0, its bar child 0),
	// pieces (child 1: two pieces and a group of three), the "Robo" aim point (child 2) and a
	// hidden particle (child 3).
	static GameObject Enemy(string name, string tag)
	{
		GameObject robot = Make(name, null);
		robot.tag = tag;
		// A robot gets an agent, a three unit high collider raised 1.5 so it rests on the road, an
		// animation and a Destroy component. Destroy stays disabled until the robot's script
		// enables it to break the robot up.
		robot.AddComponent<NavMeshAgent>();
		BoxCollider box = robot.AddComponent<BoxCollider>();
		box.center = new Vector3(0f, 1.5f, 0f);
		box.size = new Vector3(2f, 3f, 2f);
		robot.AddComponent<Animation>();
		robot.AddComponent<Destroy>().enabled = false;
		// The order of the following children is fixed: health_bar first, then pieces, aim and
		// particle. Scripts reach them by index.
		Make("bar", Make("health_bar", robot, 0f, 3.5f, 0f)).AddComponent<Renderer>();
		GameObject pieces = Make("pieces", robot);
		Piece(pieces);
		Piece(pieces);
		GameObject group = Make("group", pieces);
		for (int i = 0; i < 3; i++)
		{
			Piece(group);
		}
		Make("aim", robot, 0f, 1.5f, 0f).tag = "Robo";
		Hidden("particle", robot);
		return robot;
	}

	static void Piece(GameObject parent)
	{
		// Each piece has a disabled collider and sits one unit up on its parent.
		Make("piece", parent, 0f, 1f, 0f).AddComponent<BoxCollider>().enabled = false;
	}

	void Route(NavMesh robot)
	{
		robot.World1 = world1;
		robot.World1Scnd = world1Scnd;
		robot.World2_Frst = world2;
		robot.World3_FrstPos = world3;
		robot.World4_FrstPos = world4;
		robot.Main_Player_ScndWorld = scndWorld;
		// Relies on Enemy's child order: index 0 is the health bar and index 3 is the hidden
		// particle. Both particle fields point to the same object.
		robot.RObo_Health_Bar = robot.transform.GetChild(0).gameObject;
		robot.Heath = 1f;
		robot.minimap_particle = robot.transform.GetChild(3).gameObject;
		robot.Fuppy_particle = robot.minimap_particle;
	}

	// A friendly robot: its root (tag GoodRobo_Attack) carries the script; child "blocks" (tag
	// GoodRobo) holds the five block slots enemies claim.
	GameObject GoodRobo()
	{
		// The root is a trigger, and its agent moves at 6, faster than the destroyer's 4.
		GameObject robot = Box("GoodRobo", "GoodRobo_Attack", Vector3.zero, new Vector3(2f, 3f, 2f), true);
		robot.AddComponent<NavMeshAgent>().speed = 6f;
		GoodRobo_Navigation nav = robot.AddComponent<GoodRobo_Navigation>();
		// Each world gets only its middle route points: x -2 and 2 in world 1, -2 and 2 of the six
		// in world 2, and world3[1] as a single destination.
		nav.World1 = new Transform[] { world1[1], world1[2] };
		nav.World1Scnd = new Transform[] { world1Scnd[1], world1Scnd[2] };
		nav.World2_Frst = new Transform[] { world2[2], world2[3] };
		nav.World4 = new Transform[] { world4[1], world4[2] };
		nav.World3_Dest = world3[1];
		nav.Main_Player_ScndWorld = scndWorld;
		GameObject blocks = Make("blocks", robot);
		blocks.tag = "GoodRobo";
		BoxCollider area = blocks.AddComponent<BoxCollider>();
		area.size = new Vector3(6f, 3f, 6f);
		area.isTrigger = true;
		// Block slot offsets in x and z around the robot: left, right, ahead, behind, and one
		// diagonal. All five fall inside the 6 by 6 trigger.
		float[,] at = { { -2f, 0f }, { 2f, 0f }, { 0f, 2f }, { 0f, -2f }, { -2f, 2f } };
		for (int i = 0; i < 5; i++)
		{
			Make("block" + i, blocks, at[i, 0], 0f, at[i, 1]).AddComponent<Robo_blocked>();
		}
		return robot;
	}

	static GameObject Shot(string name, string tag, bool laser)
	{
		GameObject shot = Box(name, tag, Vector3.zero, new Vector3(1f, 1f, 3f), true);
		BulletTravel travel = shot.AddComponent<BulletTravel>();
		// Exactly one of the two flags is true. The laser bullet keeps its flag, and the electric
		// shot gets the other.
		travel.laser_bullet = laser;
		travel.electric_shot = !laser;
		travel.bullet_speed = 3f;
		return shot;
	}
}
