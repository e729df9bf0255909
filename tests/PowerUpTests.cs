using System;
using System.Linq;
using UnityEngine;
using Xunit;

// The power-ups of Automation (EMP, grenade, airstrike, drone), with Life's bar and
// PowerUpLaunch re-arming them, Grenade_mov, Drone_mov and Drone_bullet_move.
public class PowerUpTests : EngineTest
{
	// A robot of the game's own prefab, standing where it is put.
	static NavMesh Robot(Vector3 at)
	{
		GameObject robot = (GameObject)UnityEngine.Object.Instantiate(Resources.Load("Robo0"), at, Quaternion.identity);
		robot.GetComponent<NavMeshAgent>().enabled = false;
		return robot.GetComponent<NavMesh>();
	}

	static int Count(string name)
	{
		return GameObject.FindGameObjectsWithTag("Untagged").Count(go => go.name == name);
	}

	[Fact]
	public void GrenadeIsAimedThrownAndBlastsThenWaitsForTheBarToRunDown()
	{
		PlayerPrefs.SetInt("Medals10", 3);
		// Music off leaves the blast's sound on.
		PlayerPrefs.SetInt("Music", 1);
		PlayArea.Load(11, true);
		PlayArea area = PlayArea.Current;
		Frames(1);

		area.Turret.Activate_grenade_launch();
		Frames(30);
		// The turret tips down to about 9 degrees and the marker sits where its aim meets the road.
		Assert.False(GameObject.Find("crosshairs").GetComponent<Renderer>().enabled);
		Assert.InRange(area.VisTarget.transform.position.z, 29f, 32f);
		area.Aiming.Aim(20f, 6f);
		Frames(1);
		Vector3 marker = area.VisTarget.transform.position;
		Assert.InRange(marker.x, 10f, 12f);
		NavMesh inside = Robot(marker + new Vector3(0f, 0f, 9f));
		NavMesh outside = Robot(marker + new Vector3(10.5f, 0f, 0f));
		GameObject boss = (GameObject)UnityEngine.Object.Instantiate(Resources.Load("Destro_Bad"), marker + new Vector3(-30f, 0f, 0f), Quaternion.identity);
		boss.GetComponent<NavMeshAgent>().enabled = false;

		Material bar = area.PowerBar.GetComponent<Renderer>().material;
		float cutoff = 0f;
		Action frame = () =>
		{
			Frames(1);
			cutoff = Math.Max(cutoff, bar.GetFloat("_Cutoff"));
		};
		area.Turret.Shoot();
		Frames(2);
		GameObject grenade = GameObject.Find("Grenade(Clone)");
		Assert.Equal(0.504f, area.Slider.GetComponent<UISlider>().value, 3);
		Assert.False(area.VisTarget.activeSelf);
		for (int i = 0; i < 200 && grenade != null; i++)
		{
			frame();
		}
		Assert.True(grenade == null);
		frame();
		Assert.Equal(0, inside.MiniMopHealth);
		Assert.Equal(80, outside.MiniMopHealth);
		Assert.Equal(2f, boss.GetComponent<DestroNav>().Heath);
		Assert.Equal(1, PlayerPrefs.GetInt("Died"));
		Assert.Equal(1, Automation.Grand_Sound.GetComponent<AudioSource>().plays);
		Assert.True(GameObject.Find("crosshairs").GetComponent<Renderer>().enabled);

		// Refused while Life's bar runs up and back down; re-armed when it is empty.
		for (int i = 0; i < 400 && !PowerUpLaunch.Powerup_Ready2; i++)
		{
			area.Turret.Activate_grenade_launch();
			Assert.False(area.VisTarget.activeSelf);
			frame();
		}
		Assert.True(PowerUpLaunch.Powerup_Ready2);
		Assert.Equal(1f, cutoff);
		Assert.Equal(0f, bar.GetFloat("_Cutoff"));
		area.Turret.Activate_grenade_launch();
		Assert.True(area.VisTarget.activeSelf);
	}

	// Each gate at its edge, the button pressed between frames as a tap does: one step short on
	// level (or past it), medals or kills, or the meter refuses; all met launches, and only once.
	[Fact]
	public void EachPowerUpIsRefusedOutsideItsGates()
	{
		PlayArea.Load(16, true);
		PlayArea area = PlayArea.Current;
		Frames(1);
		Automation turret = area.Turret;
		UISlider meter = area.Slider.GetComponent<UISlider>();
		// Every launch raises the meter; a refusal leaves it as it was.
		Func<Action, int, string, int, float, bool> launches = (press, level, gate, got, value) =>
		{
			PlayerPrefs.SetInt("FinalLevelNum", level);
			PlayerPrefs.SetInt(gate, got);
			meter.value = value;
			press();
			return meter.value != value;
		};

		Action emp = turret.EMP;
		Assert.False(launches(emp, 5, "L4_Kills", 18, 0.685f));
		Assert.False(launches(emp, 6, "L4_Kills", 17, 0.685f));
		Assert.False(launches(emp, 6, "L4_Kills", 18, 0.686f));
		Assert.True(launches(emp, 6, "L4_Kills", 18, 0.685f));
		Assert.Equal(0.973f, meter.value, 3);
		Assert.True(GameObject.Find("EMP(Clone)") != null && area.Turret.Emp_paricle.activeSelf);
		Assert.False(launches(emp, 6, "L4_Kills", 18, 0.685f));

		Action air = turret.Airstrike;
		Assert.False(launches(air, 15, "Medals15", 3, 0.036f));
		Assert.False(launches(air, 21, "Medals15", 3, 0.036f));
		Assert.False(launches(air, 16, "Medals15", 2, 0.036f));
		Assert.False(launches(air, 20, "Medals15", 3, 0.037f));
		Assert.True(launches(air, 20, "Medals15", 3, 0.036f));
		Assert.Equal(0.9f, meter.value, 3);
		Assert.True(GameObject.Find("Airstrike_Generator(Clone)") != null);
		Assert.False(launches(air, 20, "Medals15", 3, 0.036f));

		Action drone = turret.Send_drone;
		Assert.False(launches(drone, 14, "Medals20", 3, 0.394f));
		Assert.False(launches(drone, 15, "Medals20", 2, 0.394f));
		Assert.False(launches(drone, 15, "Medals20", 3, 0.395f));
		Assert.True(launches(drone, 15, "Medals20", 3, 0.394f));
		Assert.Equal(0.97f, meter.value, 3);
		Assert.True(GameObject.Find("drone(Clone)") != null);
		Assert.False(launches(drone, 15, "Medals20", 3, 0.394f));

		// The grenade: its aim opens on the same kind of gates; the throw needs the meter still low.
		Action aim = turret.Activate_grenade_launch;
		launches(aim, 10, "Medals10", 3, 0.509f);
		launches(aim, 11, "Medals10", 2, 0.509f);
		launches(aim, 11, "Medals10", 3, 0.51f);
		Assert.False(area.VisTarget.activeSelf);
		launches(aim, 11, "Medals10", 3, 0.509f);
		Assert.True(area.VisTarget.activeSelf);
		meter.value = 0.51f;
		turret.Shoot();
		Frames(1);
		Assert.Equal(0, Count("Grenade(Clone)"));
		meter.value = 0.509f;
		turret.Shoot();
		Frames(1);
		Assert.Equal(1, Count("Grenade(Clone)"));
		Assert.Equal(0.977f, meter.value, 3);
	}

	[Fact]
	public void DroneFiresBulletPairsThatHurtRobotsNearTheirHitAndIsRemovedOnReturn()
	{
		PlayerPrefs.SetInt("Medals20", 3);
		PlayArea.Load(21, true);
		Frames(1);
		NavMesh near = Robot(new Vector3(0f, 0f, 26f));
		NavMesh far = Robot(new Vector3(12f, 0f, 26f));
		PlayArea.Current.Turret.Send_drone();
		GameObject drone = GameObject.Find("drone(Clone)");
		Vector3 start = drone.transform.position;
		Frames(13);
		// The first pair leaves both guns at once.
		GameObject[] pair = GameObject.FindGameObjectsWithTag("Untagged").Where(go => go.name == "drone_bullets(Clone)").ToArray();
		Assert.Equal(2, pair.Length);
		Assert.InRange(Math.Abs(pair[0].transform.position.x - pair[1].transform.position.x), 0.8f, 1.2f);
		float farBar = far.Heath;
		float farthest = 0f;
		// At 30 frames a second it flies as fast as at 60: 45 out and back in about 8 seconds.
		int frames = 0;
		for (; frames < 600 && drone != null; frames++)
		{
			farthest = Math.Max(farthest, Vector3.Distance(start, drone.transform.position));
			EngineHost.Frame(1f / 30f);
		}
		Assert.True(drone == null);
		Assert.InRange(farthest, 45f, 45.5f);
		Assert.InRange(frames / 30f, 7.3f, 8.3f);
		Assert.True(near.MiniMopHealth < 80);
		Assert.Equal(80, far.MiniMopHealth);
		Assert.Equal(farBar, far.Heath);
	}
}
