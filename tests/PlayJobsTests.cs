/*
 * Plays the early levels, the friendly robots and gun switching frame by frame, then checks what
 * they leave behind: where and when robots appeared, the PlayerPrefs counters, the block slots
 * around a good robot, and which gun is active. Arrivals records robots by tag through Run's until
 * callback, so a single callback can both record and stop the loop. Several inputs are read when a
 * level loads: Random's seed and PlayerPrefs keys such as WeaponUnlock1 and DocXSaved10. Each of
 * them is set before the Enter or Load call that reads it.
 */
using System.Collections.Generic;
using UnityEngine;
using Xunit;

/// <summary>
/// The early levels' spawner, the friendly robots and gun switching, through the example's play
/// area as the engine, the finger and the tilt drive them; and the two counting slips.
/// </summary>
public class PlayJobsTests : EngineTest
{
	/// <summary>
	/// CameAtPointsInTurn compares these with exact float equality, so they must be exactly the x
	/// values robots appear at.
	/// </summary>
	static readonly float[] Points = { -9f, -3f, 3f, 9f };
	static readonly float[] GoodPoints = { -7.5f, -2.5f, 2.5f, 7.5f };

	static RoboIntianting EnterEarly(int level)
	{
		// Seeding with the level number makes the spawner's point rolls the same on every run, so
		// arrival counts and orders can be asserted.
		UnityEngine.Random.InitState(level);
		PlayArea.Load(level, true);
		return PlayArea.Current.CarryEarlySpawner();
	}

	// Runs frames for the given game time, the finger aiming and firing every quarter second when
	// asked, until a result panel is in or until (asked before every frame) is true.
	static void Run(float seconds, bool finger, System.Func<bool> until)
	{
		PlayArea area = PlayArea.Current;
		// At 60 frames a second, 60 seconds is at most 3600 frames. until is asked before each
		// frame, so a recording callback sees each frame's result once, and returning true ends
		// the run before the next frame.
		for (int f = 0; f < seconds * 60f && !until(); f++)
		{
			EngineHost.Frame(1f / 60f);
			// f % 15 == 0 fires on frames 0, 15, 30 and so on, which is four shots per 60 frames.
			if (finger && f % 15 == 0)
			{
				area.Finger();
			}
			// This is checked after the finger fires, so a kill that ends the level on this frame
			// stops the run at once.
			if (PlayArea.SprungIn(area.LevelCompleted) || PlayArea.SprungIn(area.LevelFail))
			{
				return;
			}
		}
	}

	// The robots of a tag in the order they appeared, with where and when; Look returns false, so
	// it can serve as Run's until.
	sealed class Arrivals
	{
		readonly string tag;
		/// <summary>
		/// HashSet.Add returns false for a robot already seen, so each robot is recorded once, at
		/// its position and time on the first frame it is found.
		/// </summary>
		readonly HashSet<GameObject> seen = new HashSet<GameObject>();
		public readonly List<Vector3> At = new List<Vector3>();
		public readonly List<float> When = new List<float>();

		public Arrivals(string tag)
		{
			this.tag = tag;
		}

		public bool Look()
		{
			foreach (GameObject robot in GameObject.FindGameObjectsWithTag(tag))
			{
				if (seen.Add(robot))
				{
					At.Add(robot.transform.position);
					// Time.time is read after the frame has run, so times are accurate only to one
					// frame, which the tolerances of about 0.1 s allow.
					When.Add(Time.time);
				}
			}
			return false;
		}

		// Every robot came at one of the points, never at the point of the one before it.
		public void CameAtPointsInTurn(float[] points, float z)
		{
			for (int i = 0; i < At.Count; i++)
			{
				Assert.Contains(At[i].x, points);
				Assert.Equal(z, At[i].z);
				// Floats are compared exactly. The i == 0 short circuit keeps At[i - 1] from being
				// read on the first robot.
				Assert.True(i == 0 || At[i].x != At[i - 1].x, "two in a row at x " + At[i].x);
			}
		}
	}

	// ---- RoboIntianting, the spawner of levels 1-5 ----

	[Fact]
	public void EarlySpawnerPassesLevel1OnceAllTenRobotsAreKilled()
	{
		EnterEarly(1);
		Arrivals robots = new Arrivals("Minimop");

		Run(60f, true, robots.Look);

		Assert.True(PlayArea.SprungIn(PlayArea.Current.LevelCompleted));
		Assert.Equal(10, robots.At.Count);
		robots.CameAtPointsInTurn(Points, 90f);
		// Died and Destry both reaching 10 shows that every robot was killed rather than let
		// through.
		Assert.Equal(10, PlayerPrefs.GetInt("Died"));
		Assert.Equal(10, PlayerPrefs.GetInt("Destry"));
	}

	[Fact]
	public void Level5WavesComeTimedAtTheFourPointsUnderTheirBannersAndFailWhenRobotsGetThrough()
	{
		RoboIntianting early = EnterEarly(5);
		Arrivals robots = new Arrivals("Minimop");
		Arrivals fuffies = new Arrivals("Fuppy");
		GameObject[] banners = { early.ScndWave, early.ThrdWave, early.ForthWave };
		List<string> firstShown = new List<string>();
		// With no finger every robot walks through. The callback returns fuffies.Look(), which is
		// always false, so the run ends only on a panel or after 200 s.
		Run(200f, false, () =>
		{
			string shown = "";
			for (int i = 0; i < 3; i++)
			{
				// shown joins the names of all banners active right now, so a value equal to a
				// single name proves the earlier banners were already hidden.
				shown += banners[i].activeSelf ? banners[i].name : "";
			}
			// firstShown.Count is also the index of the next banner awaited, and the Count < 3
			// check keeps that index inside the array once all three have been seen.
			if (firstShown.Count < 3 && banners[firstShown.Count].activeSelf)
			{
				firstShown.Add(shown);
			}
			robots.Look();
			return fuffies.Look();
		});

		Assert.InRange(robots.When[0], 2f, 2.1f);
		Assert.InRange(fuffies.When[0], 2.33f, 2.43f);
		Assert.InRange(robots.When[2] - robots.When[1], 1.95f, 2.1f);
		robots.CameAtPointsInTurn(Points, 90f);
		fuffies.CameAtPointsInTurn(Points, 90f);
		Assert.Equal(new[] { "ScndWave", "ThrdWave", "ForthWave" }, firstShown);
		// All 67 arrivals end up in Destry while Died stays 0, and letting them through fails the
		// level.
		Assert.Equal(67, robots.At.Count + fuffies.At.Count);
		Assert.True(PlayArea.SprungIn(PlayArea.Current.LevelFail));
		Assert.False(PlayArea.SprungIn(PlayArea.Current.LevelCompleted));
		Assert.Equal(0, PlayerPrefs.GetInt("Died"));
		Assert.Equal(67, PlayerPrefs.GetInt("Destry"));
	}

	// ---- friendly robots ----

	[Fact]
	public void GoodRobotOfLevel10WalksFromItsPointToTheWallAndIsSaved()
	{
		Enter(10);
		Arrivals good = new Arrivals("GoodRobo_Attack");
		int score = 0;

		Run(60f, true, () =>
		{
			good.Look();
			// The run stops once a save is counted. Until then score tracks the last FinalScore
			// seen, so the +200 below is the save's reward over the frame before it.
			if (PlayerPrefs.GetInt("DocX_Saved") > 0)
			{
				return true;
			}
			score = PlayerPrefs.GetInt("FinalScore");
			return false;
		});

		Assert.Single(good.At);
		Assert.InRange(good.When[0], 20f, 25f);
		good.CameAtPointsInTurn(GoodPoints, 90f);
		Assert.Equal(1, PlayerPrefs.GetInt("DocX_Saved"));
		Assert.Equal(1, PlayerPrefs.GetInt("DocXSaved10"));
		Assert.Equal(score + 200, PlayerPrefs.GetInt("FinalScore"));
		Assert.Empty(GameObject.FindGameObjectsWithTag("GoodRobo_Attack"));
	}

	[Theory]
	[InlineData(5, 0)]
	[InlineData(6, 2)]
	public void GoodRobotsComeFromLevel6UpToTheLevelsCount(int level, int count)
	{
		Enter(level);
		Arrivals good = new Arrivals("GoodRobo_Attack");

		Run(75f, true, good.Look);

		Assert.Equal(count, good.At.Count);
	}

	[Fact]
	public void SaveOutsideLevel10LowersTheMeterAndLeavesTheLevel10Count()
	{
		PlayArea area = Enter(6);
		UISlider meter = area.Slider.GetComponent<UISlider>();
		// Setting 0.5 first makes the drop measurable: 0.5 - 0.356 is 0.144, the same step an
		// enemy at the wall adds in PlayTests.
		meter.value = 0.5f;
		GameObject good = Spawn("GoodRobo", 0f, 17f);

		Frames(2);

		Assert.Equal(0.356f, meter.value, 3);
		Assert.Equal(1, PlayerPrefs.GetInt("DocX_Saved"));
		// Level 6 raises DocX_Saved but leaves the level 10 count at 0.
		Assert.Equal(0, PlayerPrefs.GetInt("DocXSaved10"));
		Assert.Equal(200, PlayerPrefs.GetInt("FinalScore"));
		Assert.True(good == null);
	}

	[Fact]
	public void EnemiesTouchingAGoodRobotClaimFreeSlotsHurtItAndDestroyFreesThem()
	{
		Enter(6);
		Transform blocks = Spawn("GoodRobo", 0f, 60f).transform.GetChild(0);
		NavMesh left = Spawn("Robo0", -1f, 61f).GetComponent<NavMesh>();
		NavMesh right = Spawn("Robo0", 1f, 61f).GetComponent<NavMesh>();
		// Reads the five slots by child index, with o for free and x for taken. temp_block_pos is
		// checked by name, and the names need not follow child order: the left enemy holds block4
		// while children 0 and 1 show taken.
		System.Func<string> free = () =>
		{
			string s = "";
			for (int i = 0; i < 5; i++)
			{
				s += blocks.GetChild(i).GetComponent<Robo_blocked>().available ? "o" : "x";
			}
			return s;
		};

		Frames(2);
		Assert.Equal("xxooo", free());
		Assert.Equal("block4", left.temp_block_pos.name);
		Assert.Equal("block1", right.temp_block_pos.name);
		Assert.Equal(80, blocks.parent.GetComponent<GoodRobo_Navigation>().DocX_Health);

		left.MiniMopHealth = 0;
		// After three frames the dead enemy's slot is free and the survivor has moved to block0.
		Frames(3);
		Assert.Equal("xoooo", free());
		Assert.Equal("block0", right.temp_block_pos.name);

		right.MiniMopHealth = 0;
		Frames(3);
		Assert.Equal("ooooo", free());

		// One that parts from the good robot gives its slot back.
		NavMesh late = Spawn("Robo0", -1f, 61f).GetComponent<NavMesh>();
		Frames(2);
		Assert.Equal("xoooo", free());
		// Moving 30 away ends contact, which frees the slot without a death.
		late.transform.position = new Vector3(30f, 0f, 61f);
		Frames(2);
		Assert.Equal("ooooo", free());
	}

	// Spawns a robot in its first Update, as the game's spawners do.
	sealed class SpawnInUpdate : MonoBehaviour
	{
		public Vector3 At;
		public GameObject Spawned;

		void Update()
		{
			// Unity's == null is also true after Spawned is destroyed, so a destroyed robot would
			// be spawned again.
			if (Spawned == null)
			{
				Spawned = Spawn("Robo0", At.x, At.z);
			}
		}
	}

	[Fact]
	public void EnemySpawnedOnAGoodRobotHoldsABlockSlot()
	{
		Enter(6);
		Transform blocks = Spawn("GoodRobo", 0f, 60f).transform.GetChild(0);
		SpawnInUpdate spawner = new GameObject("spawner").AddComponent<SpawnInUpdate>();
		spawner.At = new Vector3(0f, 0f, 61f);

		Frames(3);
		NavMesh enemy = spawner.Spawned.GetComponent<NavMesh>();
		Assert.Equal("block4", enemy.temp_block_pos.name);
		Assert.False(blocks.GetChild(0).GetComponent<Robo_blocked>().available);
	}

	// ---- gun switching ----

	static string ActiveGun(PlayArea area)
	{
		string gun = "";
		// Names are concatenated, so no active gun gives "" and two give both names; asserting a
		// single name proves exactly one gun is on.
		foreach (GameObject g in new[] { area.Turret.LaserGun, area.Turret.ElectroGun, area.Turret.Contact_destroyer })
		{
			if (g.activeSelf)
			{
				gun += g.name;
			}
		}
		return gun;
	}

	// The device held tilted past 0.25 one way for half a second, then back level for a second.
	static void Tilt(float x)
	{
		Input.acceleration = new Vector3(x, 0f, 0f);
		Frames(30);
		Input.acceleration = Vector3.zero;
		Frames(60);
	}

	[Fact]
	public void TiltSlidesTheGunOutSwapsToTheElectroGunAndSlidesItIn()
	{
		// Set before Enter because the level reads it as it loads. At 4 the electro gun can be
		// reached, while the single kill in the slip test leaves it at 1 and the laser stays.
		PlayerPrefs.SetInt("WeaponUnlock1", 4);
		PlayArea area = Enter(6);
		Transform guns = area.Guns.transform;
		Frames(40);
		Assert.Equal(0f, guns.localPosition.z, 1);

		// A two-frame tilt is enough to start a switch. The guns slide back in z still showing the
		// laser, swap partway, then return to 0.
		Input.acceleration = new Vector3(0.3f, 0f, 0f);
		Frames(2);
		Input.acceleration = Vector3.zero;
		Frames(12);
		Assert.InRange(guns.localPosition.z, -1.4f, -0.1f);
		Assert.Equal("LaserGun", ActiveGun(area));
		Frames(20);
		Assert.Equal("ElectroGun", ActiveGun(area));
		Frames(40);
		Assert.Equal(0f, guns.localPosition.z, 1);

		// On level 6 the third gun is out of reach, so another tilt the same way keeps the electro
		// gun.
		Tilt(0.3f);
		Assert.Equal("ElectroGun", ActiveGun(area));
	}

	[Theory]
	[InlineData(4, "LaserGun ElectroGun Contact_destroyer Contact_destroyer ElectroGun")]
	[InlineData(3, "LaserGun ElectroGun ElectroGun ElectroGun LaserGun")]
	public void FromLevel11TheThirdGunNeedsFourSavesOnLevel10(int saves, string guns)
	{
		PlayerPrefs.SetInt("WeaponUnlock1", 4);
		PlayerPrefs.SetInt("DocXSaved10", saves);
		PlayArea area = Enter(11);
		Frames(40);
		List<string> seen = new List<string>();
		// A positive tilt steps forward and a negative one steps back, stopping at the ends. With
		// 4 saves: -0.3 stays on LaserGun, 0.3 twice reaches Contact_destroyer, a third 0.3 stays
		// there, and -0.3 returns to ElectroGun. With 3 saves the forward steps stop at
		// ElectroGun.
		foreach (float x in new[] { -0.3f, 0.3f, 0.3f, 0.3f, -0.3f })
		{
			Tilt(x);
			seen.Add(ActiveGun(area));
		}
		Assert.Equal(guns, string.Join(" ", seen));
	}

	// ---- the two slips ----

	[Fact]
	public void KilledFuffyOfLevel5CountsOnceSoOneKillLeavesTheSecondGunLocked()
	{
		Enter(5);
		NavMesh fuffy = Spawn("Fuffy", 0f, 60f).GetComponent<NavMesh>();
		Frames(1);
		fuffy.FuppyHealth = 0;
		Frames(120);
		Assert.True(fuffy == null);
		Assert.Equal(1, PlayerPrefs.GetInt("WeaponUnlock1"));

		PlayArea next = Enter(6);
		Frames(40);
		Tilt(0.3f);
		Assert.Equal("LaserGun", ActiveGun(next));
	}

	[Fact]
	public void NewRoboInstantiationNeverSendsTwoRobotsInARowFromOnePoint()
	{
		// With this seed level 1 rolls point 2 right after point 2 four times.
		UnityEngine.Random.InitState(25);
		PlayArea.Load(1, true);
		Arrivals robots = new Arrivals("Minimop");

		// No finger, so all 8 arrivals walk in, and each must differ in x from the one before.
		Run(40f, false, robots.Look);

		Assert.Equal(8, robots.At.Count);
		robots.CameAtPointsInTurn(Points, 90f);
	}
}
