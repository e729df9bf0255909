/*
 * Plays single levels and single components through the engine host, then reads the results from
 * the HUD texts, the meter slider, PlayerPrefs counters and static fields such as
 * Automation.Bullet, GunPonting.Shooted and Medals.Temp_final. Each test loads a level or builds
 * objects, places robots by kind at an x and z, advances frames or game time, and checks what
 * those frames left behind. Two counters recur: Destry grows for every robot gone, killed or let
 * through, while Died grows only for kills. FinalScore gains 200 for a near kill and 300 for a far
 * one.
 */
using System.IO;
using ChartboostSDK;
using UnityEngine;
using Xunit;

/// <summary>
/// A played level (waves, enemies, turret fire, aiming, medals) through the example's
/// play area, as the engine and the player's finger drive them.
/// </summary>
public class PlayTests : EngineTest
{
	static float Meter(PlayArea area)
	{
		return area.Slider.GetComponent<UISlider>().value;
	}

	[Fact]
	public void PlayedLevelPassesWithTheCompletedPanelAndItsMedal()
	{
		StringWriter log = new StringWriter();
		// Seeding before Play makes the run repeat. Play returns the name of the panel it ended on
		// and writes the log that is searched for the wave text.
		UnityEngine.Random.InitState(1);

		Assert.Equal("LevelCompleted", PlayArea.Play(1, 120f, log));
		Assert.Equal(8, PlayerPrefs.GetInt("Died"));
		Assert.True(PlayerPrefs.GetInt("Medals1") > 0);
		Assert.Equal(0, PlayerPrefs.GetInt("Medals2"));
		// Passing level 1 moves LevelNum on to 2 and stores a medal only under level 1's key.
		Assert.Equal(2, PlayerPrefs.GetInt("LevelNum"));
		Assert.False(PlayArea.Current.UIRoot.GetComponent<UIPanel>().enabled);
		Assert.Contains("wave: WAVE 1/1", log.ToString());
	}

	[Fact]
	public void LevelLeftAloneFailsWithTheFailPanelAndTheAd()
	{
		// The request counter is static and keeps its value between tests, so it is zeroed before
		// counting.
		Chartboost.InterstitialRequests = 0;
		PlayArea area = Enter(6);

		EngineHost.Run(200f, 1f / 60f, () => PlayArea.SprungIn(area.LevelFail));

		Assert.True(PlayArea.SprungIn(area.LevelFail));
		Assert.False(PlayArea.SprungIn(area.LevelCompleted));
		Assert.Equal(1, Chartboost.InterstitialRequests);
		// A time scale of 0 shows the failed level leaves the game stopped.
		Assert.Equal(0f, Time.timeScale);
	}

	[Theory]
	[InlineData(1, " WAVE 1/1", "0/8")]
	[InlineData(4, " WAVE 1/2", "0/8")]
	[InlineData(7, " WAVE 1/3", "0/14")]
	[InlineData(21, " WAVE 1/3", "0/18")]
	public void EachLevelStartsWithItsWavesAndFirstWaveCount(int level, string waves, string count)
	{
		PlayArea area = Enter(level);
		// One frame lets the HUD fill in. The wave text keeps its leading space, and the count
		// reads kills over the first wave's size: 8, 14 or 18.
		Frames(1);

		Assert.Equal(waves, area.WaveCount.text);
		Assert.Equal(count, area.RoboCount.text);
		Assert.Equal("LEVEL: " + level, area.LevelNumber.text);
	}

	[Fact]
	public void LevelPassesOnlyOnceTheBossIsCountedToo()
	{
		PlayArea area = Enter(10);
		// Destry is written straight to PlayerPrefs. On level 10, 60 is one short for 150 frames,
		// and the level passes only at 61.
		PlayerPrefs.SetInt("Destry", 60);
		Frames(150);
		Assert.False(NewRoboInstantiation.LevelPass);
		Assert.False(PlayArea.SprungIn(area.LevelCompleted));

		PlayerPrefs.SetInt("Destry", 61);
		EngineHost.Run(10f, 1f / 60f, () => PlayArea.SprungIn(area.LevelCompleted));
		Assert.True(PlayArea.SprungIn(area.LevelCompleted));
	}

	[Fact]
	public void FirstWaveSpawnsRobotsFromSpawnPoints()
	{
		PlayArea area = Enter(1);
		EngineHost.Run(12f, 1f / 60f, null);

		GameObject[] robots = GameObject.FindGameObjectsWithTag("Minimop");
		// After 12 s some robots have arrived but none is killed, so the counter still reads 0/8:
		// it counts kills, not arrivals.
		Assert.InRange(robots.Length, 2, 8);
		Assert.Equal("0/8", area.RoboCount.text);
		robots[0].GetComponent<NavMesh>().MiniMopHealth = 0;
		Frames(3);
		Assert.Equal("1/8", area.RoboCount.text);
	}

	[Fact]
	public void EnemyAtTheWallRaisesTheMeterAndOneShotDeadIsScoredAndRemoved()
	{
		PlayArea area = Enter(1);
		float before = Meter(area);
		// z 17 is at the wall. Two frames later the meter is up 0.144, and Destry counts the robot
		// while Died does not.
		GameObject atWall = Spawn("Robo0", 0f, 17f);
		Frames(2);
		Assert.Equal(before + 0.144f, Meter(area), 3);
		Assert.Equal(1, PlayerPrefs.GetInt("Destry"));
		Assert.Equal(0, PlayerPrefs.GetInt("Died"));

		GameObject target = Spawn("Robo0", 0f, 40f);
		Frames(1);
		// Aim(0, 2) points the guns down the middle at the target 40 ahead, and 30 frames let the
		// shot arrive.
		area.Aiming.Aim(0f, 2f);
		area.Turret.Shoot();
		Frames(30);
		Assert.Equal(1, PlayerPrefs.GetInt("Died"));
		Assert.Equal(200, PlayerPrefs.GetInt("FinalScore"));
		Assert.Equal(2, PlayerPrefs.GetInt("Destry"));
		// Both robots stay on for a time after their ends, and are gone within these 100 frames.
		Frames(100);
		Assert.True(atWall == null);
		Assert.True(target == null);
	}

	[Fact]
	public void FarKillScoresMoreAndCountsADistanceShot()
	{
		PlayArea area = Enter(1);
		// A kill at z 70 scores 300 and counts a distance shot. The robot is not destroyed at
		// once; its Destroy component is enabled and its collider is off.
		GameObject target = Spawn("Robo0", 0f, 70f);
		Frames(1);
		target.GetComponent<NavMesh>().MiniMopHealth = 0;
		Frames(1);

		Assert.Equal(300, PlayerPrefs.GetInt("FinalScore"));
		Assert.Equal(1, PlayerPrefs.GetInt("distanceShot"));
		Assert.True(target.GetComponent<Destroy>().enabled);
		Assert.False(target.GetComponent<BoxCollider>().enabled);
	}

	[Fact]
	public void ElectricHitSlowsARobotUntilItRecovers()
	{
		Enter(1);
		NavMeshAgent agent = Spawn("Robo0", 0f, 80f).GetComponent<NavMeshAgent>();
		// The shock starts at z 70, clear of the robot at 80, so the first frame shows the normal
		// speed of 6.
		GameObject shock = (GameObject)Object.Instantiate(Resources.Load("electric_shot"), new Vector3(0f, 1f, 70f), Quaternion.identity);
		Frames(1);
		Assert.Equal(6f, agent.speed);

		shock.transform.position = agent.transform.position;
		Frames(1);
		Assert.Equal(2f, agent.speed);
		// Touching the shock cut the speed to 2, and within 3.2 s it is back to 6.
		EngineHost.Run(3.2f, 1f / 60f, null);
		Assert.Equal(6f, agent.speed);
	}

	/// <summary>
	/// Each row gives the health after one laser hit, written as starting health minus the hit (8
	/// for Destro_Bad, 41 for the others), and the health bar after the hit.
	/// </summary>
	[Theory]
	[InlineData("Robo0", 80 - 41, 0.5f)]
	[InlineData("Fuffy", 120 - 41, 1f - 0.34f)]
	[InlineData("Destro_Bad", 500 - 8, 2f - 0.032f)]
	[InlineData("Drowin", 120 - 41, 1f - 0.34f)]
	[InlineData("Viphex", 160 - 41, 1f - 0.25f)]
	public void LaserShotHurtsEachRobotByItsKindAndIsUsedUp(string kind, int health, float bar)
	{
		Enter(11);
		GameObject robot = Spawn(kind, 0f, 60f);
		Frames(1);
		if (robot.GetComponent<NavMeshAgent>() != null)
		{
			// With its agent off the robot stays at z 60, where the shot placed at 57.5 meets it.
			robot.GetComponent<NavMeshAgent>().enabled = false;
		}
		GameObject shot = (GameObject)Object.Instantiate(Resources.Load("Bullet"), new Vector3(0f, 1.5f, 57.5f), Quaternion.identity);
		Frames(1);

		Assert.True(shot == null);
		NavMesh nav = robot.GetComponent<NavMesh>();
		Dro_NavMesh drowin = robot.GetComponent<Dro_NavMesh>();
		DestroNav destro = robot.GetComponent<DestroNav>();
		Viphex_Nav viphex = robot.GetComponent<Viphex_Nav>();
		// Each kind keeps its health on a different component, so the chain takes the first one
		// present. Robo0 and Fuffy share NavMesh but use different fields.
		int left = nav != null ? (kind == "Fuffy" ? nav.FuppyHealth : nav.MiniMopHealth) : drowin != null ? drowin.DrowinHealth : destro != null ? destro.Destro_Health : viphex.ViphexHealth;
		float heath = nav != null ? nav.Heath : drowin != null ? drowin.Heath : destro != null ? destro.Heath : viphex.Heath;
		Assert.Equal(health, left);
		Assert.Equal(bar, heath, 3);
	}

	[Fact]
	public void DeadViphexIsCountedOnceAndBreaksUp()
	{
		Enter(16);
		GameObject robot = Spawn("Viphex", 0f, 30f);
		Frames(1);
		robot.GetComponent<Viphex_Nav>().ViphexHealth = 0;
		Frames(3);

		// A dead Viphex is counted once in both Died and Destry and scores 200. Its first child is
		// hidden and its collider is off.
		Assert.Equal(1, PlayerPrefs.GetInt("Died"));
		Assert.Equal(200, PlayerPrefs.GetInt("FinalScore"));
		Assert.Equal(1, PlayerPrefs.GetInt("Destry"));
		Assert.False(robot.transform.GetChild(0).gameObject.activeSelf);
		Assert.False(robot.GetComponent<BoxCollider>().enabled);
	}

	[Fact]
	public void ViphexOfTheFourthWorldWalksToTheWallAndRaisesTheMeterWithoutAKill()
	{
		PlayArea area = Enter(16);
		// With waves off this Viphex is the only robot, so only it moves the meter.
		area.Waves.enabled = false;
		GameObject robot = Spawn("Viphex", 9f, 90f);
		float before = Meter(area);
		// At most 3600 frames. before holds the meter from the frame ahead of the one that turned
		// the collider off, so the rise is measured over that single frame: 0.216, against Robo0's
		// 0.144.
		for (int f = 0; f < 60 * 60 && robot.GetComponent<BoxCollider>().enabled; f++)
		{
			before = Meter(area);
			Frames(1);
		}

		Assert.False(robot.GetComponent<BoxCollider>().enabled);
		Assert.Equal(before + 0.216f, Meter(area), 3);
		Assert.Equal(1, Handheld.Vibrations);
		// Destry is counted one frame after the collider goes off, and Died stays 0 because
		// nothing was killed.
		Frames(1);
		Assert.Equal(1, PlayerPrefs.GetInt("Destry"));
		Assert.Equal(0, PlayerPrefs.GetInt("Died"));
	}

	[Fact]
	public void EachGunFiresItsShotWithinItsCooldown()
	{
		PlayArea area = Enter(11);
		Frames(30);
		area.Turret.Shoot();
		Frames(1);
		GameObject laser = Automation.Bullet;
		Assert.StartsWith("Bullet", laser.name);
		Assert.NotSame(laser, Automation.Bullet1);
		Frames(30);
		// A laser shot that hits nothing is gone within 30 frames.
		Assert.True(laser == null);

		// Each gun is switched on only after the previous one is off, so one gun fires per check.
		area.Turret.LaserGun.SetActive(false);
		FiresAgainOnlyAfterItsCooldown(area.Turret, area.Turret.ElectroGun, "electric_shot");
		area.Turret.ElectroGun.SetActive(false);
		FiresAgainOnlyAfterItsCooldown(area.Turret, area.Turret.Contact_destroyer, "contact_dest");
	}

	// A second tap within the gun's second fires nothing until the cooldown ends, then fires.
	static void FiresAgainOnlyAfterItsCooldown(Automation turret, GameObject gun, string shot)
	{
		gun.SetActive(true);
		turret.Shoot();
		Frames(1);
		GameObject first = Automation.Bullet;
		Assert.StartsWith(shot, first.name);
		turret.Shoot();
		// Thirty frames after the first shot, the second tap has fired nothing; 40 frames later a
		// new shot of the same kind exists.
		Frames(30);
		Assert.Same(first, Automation.Bullet);
		Frames(40);
		Assert.NotSame(first, Automation.Bullet);
		Assert.StartsWith(shot, Automation.Bullet.name);
	}

	[Fact]
	public void AlarmSoundsAboveHalfAndTheMeterDrainsToItsFloor()
	{
		// Music off leaves the sound effects on.
		PlayerPrefs.SetInt("Music", 1);
		PlayArea area = Enter(1);
		// Above half the alarm object is on, and at 0.1 it is off. Four seconds of draining stop
		// at 0.036, not at 0.
		area.Slider.GetComponent<UISlider>().value = 0.6f;
		Frames(1);
		Assert.True(area.Turret.Alaram_Sound.activeSelf);

		area.Slider.GetComponent<UISlider>().value = 0.1f;
		Frames(1);
		Assert.False(area.Turret.Alaram_Sound.activeSelf);
		EngineHost.Run(4f, 1f / 60f, null);
		Assert.Equal(0.036f, Meter(area), 3);
	}

	[Fact]
	public void DragTurnsTheGunsWithinTheWorldsClampAndReleaseFiresOnce()
	{
		PlayArea area = Enter(1);
		area.Holder.AddComponent<Shooting>().ctrl = area.Touch;
		float x = 100f;
		// The first touch marks where the drag starts. Each later frame moves 640 pixels right,
		// and three moves turn the guns 7.5 degrees.
		Input.SetTouches(new Vector2(x, 300f));
		Frames(1);
		for (int i = 0; i < 3; i++)
		{
			x += 640f;
			Input.SetTouches(new Vector2(x, 300f));
			Frames(1);
		}
		Assert.Equal(7.5f, area.Holder.transform.eulerAngles.y, 1);

		// Twenty more moves reach the limit: yaw stops at 30, the same clamp as the level 1 row of
		// AimIsClampedByWorld.
		for (int i = 0; i < 20; i++)
		{
			x += 640f;
			Input.SetTouches(new Vector2(x, 360f));
			Frames(1);
		}
		Assert.Equal(30f, area.Holder.transform.eulerAngles.y, 1);
		Assert.True(Shooting.GunMoveX.x > 0f);
		Assert.False(GunPonting.Shooted);
		// Lifting the finger fires once: Shooted is true on that frame only, then the drag resets
		// to 0 and the yaw holds.
		Input.SetTouches();
		Frames(1);
		Assert.True(GunPonting.Shooted);
		Frames(1);
		Assert.False(GunPonting.Shooted);
		Assert.Equal(0f, Shooting.GunMoveX.x);
		Assert.Equal(30f, area.Holder.transform.eulerAngles.y, 1);
	}

	[Fact]
	public void GunLooksAtWhatTheCentreRayHitsWithinTen()
	{
		GameObject eye = Make("Eye");
		eye.AddComponent<Camera>();
		eye.AddComponent<Gunpointer>();
		GameObject gun = Make("Bullet");
		gun.transform.position = new Vector3(2f, 0f, 0f);
		// The camera sits at the origin looking along +z. The default unit box at z 5.5 has its
		// front face at z 5, so from (2, 0, 0) the gun looks along (-2, 0, 5).
		Make<BoxCollider>("Robot").transform.position = new Vector3(0f, 0f, 5.5f);
		Frames(1);
		Assert.Equal(new Vector3(-2f, 0f, 5f).normalized, gun.transform.forward);

		// At z 30 the box is past the reach of ten, so the gun looks at (0, 0, 100) on the ray
		// instead, which gives (-2, 0, 100).
		GameObject.Find("Robot").transform.position = new Vector3(0f, 0f, 30f);
		Frames(1);
		Assert.Equal(new Vector3(-2f, 0f, 100f).normalized, gun.transform.forward);
	}

	/// <summary>
	/// Level 6 cuts 70 and 30 to 60 and 20; level 11 cuts 120 and -20 to 110 and -10; level 16
	/// keeps a yaw of 150 and cuts a pitch of 30 to 15.
	/// </summary>
	[Theory]
	[InlineData(1, 30f, 10f, 30f, 10f, 1f)]
	[InlineData(6, 70f, 30f, 60f, 20f, 0f)]
	[InlineData(11, 120f, -20f, 110f, -10f, 1f)]
	[InlineData(16, 150f, 30f, 150f, 15f, 1f)]
	public void AimIsClampedByWorld(int level, float horz, float vert, float yaw, float pitch, float timeScale)
	{
		PlayArea area = Enter(level);
		// An aim control that starts on a stopped game (a load from the pause panel) clamps the
		// same.
		Time.timeScale = timeScale;
		MouseControl aiming = area.Aiming.gameObject.AddComponent<MouseControl>();
		Frames(1);
		aiming.Aim(horz, vert);

		Assert.Equal(yaw, aiming.transform.eulerAngles.y, 1);
		// eulerAngles.x lies between 0 and 360, so a pitch of -10 reads as 350.
		Assert.Equal((pitch + 360f) % 360f, aiming.transform.eulerAngles.x, 1);
	}

	[Fact]
	public void TargettingPicksTheClosestRobot()
	{
		Enter(1);
		Spawn("Robo0", 5f, 60f);
		GameObject near = Spawn("Robo0", -5f, 30f);
		Frames(40);

		// The robot at z 30 wins over the one at 60. The target is the robot's third child, not
		// its root.
		Assert.Same(near.transform.GetChild(2).gameObject, Targetting.closestPlayer);
	}

	[Fact]
	public void PassStoresTheMedalOfTheLevelPlayedAndAsksToSubmitANewBest()
	{
		PlayArea area = Enter(2);
		PlayerPrefs.SetInt("FinalScore", 2500);
		PlayerPrefs.SetInt("Destry", 14);
		Frames(240);

		Assert.Equal(2, PlayerPrefs.GetInt("Medals2"));
		Assert.Equal(0, PlayerPrefs.GetInt("Medals1"));
		Assert.Equal(0, PlayerPrefs.GetInt("Medals3"));
		Assert.Equal(2500, PlayerPrefs.GetInt("LScore2"));
		Assert.Equal(3, PlayerPrefs.GetInt("LevelNum"));
		// The submit panel's spring targets zero because 2500 beats no stored best; Yes moves the
		// target to y -500.
		Assert.Equal(Vector3.zero, area.SubmitScore.GetComponent<SpringPanel>().target);

		area.Medals.Yes();
		Assert.True(RoboAssaultPlayService.funCallOneTime);
		Assert.Equal(-500f, area.SubmitScore.GetComponent<SpringPanel>().target.y);
	}

	[Fact]
	public void WorseReplayKeepsTheBestMedalAndAsksNothing()
	{
		PlayerPrefs.SetInt("Medals2", 3);
		PlayerPrefs.SetInt("LScore2", 3000);
		PlayArea area = Enter(2);
		PlayerPrefs.SetInt("FinalScore", 2100);
		PlayerPrefs.SetInt("Destry", 14);
		Frames(240);

		Assert.Equal(3, PlayerPrefs.GetInt("Medals2"));
		// Temp_final is this play's medal, 1 for a score of 2100, while the stored 3 and 3000
		// stay. No SpringPanel on the submit panel means it was never moved.
		Assert.Equal(1, Medals.Temp_final);
		Assert.Equal(3000, PlayerPrefs.GetInt("LScore2"));
		Assert.Null(area.SubmitScore.GetComponent<SpringPanel>());

		// The pause is set by hand, so the next assertion shows that No restores the time scale to
		// 1.
		Time.timeScale = 0f;
		area.Medals.No();
		Assert.Equal(1f, Time.timeScale);
	}

	/// <summary>
	/// The bounds are inclusive at 1700 and 1400, and a medal needs more than 1000.
	/// </summary>
	[Theory]
	[InlineData(1700, 3)]
	[InlineData(1699, 2)]
	[InlineData(1400, 2)]
	[InlineData(1399, 1)]
	[InlineData(1001, 1)]
	[InlineData(1000, 0)]
	public void MedalThresholdsOfMissionOne(int score, int medal)
	{
		Medals medals = Make<Medals>("Medals");
		Frames(1);
		// Final_Score is static and is set after the first frame; MedalCalc(1) stores the result
		// under Medals1.
		Medals.Final_Score = score;
		medals.MedalCalc(1);

		Assert.Equal(medal, PlayerPrefs.GetInt("Medals1"));
	}
}
