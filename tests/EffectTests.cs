/*
 * Drives the scene effect scripts through the engine host and checks what each leaves in the
 * scene: the camera's shake angle, the road's flicker colour, spawned explosions, the arc's line
 * points, the helicopter's path and heading, and where a launched ball lands. Each test builds
 * only the objects its script looks up. It steps frames either with Frames at 1/60 s or with
 * EngineHost.Frame at a chosen length, then asserts on transforms, colours and tags. Where a
 * script rolls random values, the checks use ranges.
 */
using UnityEngine;
using Xunit;

public class EffectTests : EngineTest
{
	[Fact]
	public void CameraShakesOnceWhenTriggeredAndOverAndOverInLoopMode()
	{
		camera_shake shake = Make<camera_shake>("Camera");
		shake.transform.localEulerAngles = new Vector3(10f, 0f, 0f);
		Frames(1);

		// Setting shake_cam starts one shake: the first 0.05 s frame must leave x at its rest of
		// 10 plus 0.6·cos 3, and the next 0.2 s frame must end it, clear the flag and bring x back
		// to 10.
		shake.shake_cam = true;
		EngineHost.Frame(0.05f);
		Assert.Equal(10f + 0.6f * Mathf.Cos(3f), shake.transform.localEulerAngles.x, 2);
		EngineHost.Frame(0.2f);
		Assert.False(shake.shake_cam);
		Assert.Equal(10f, shake.transform.localEulerAngles.x, 2);

		// In loop mode the shake restarts by itself: after x returns to 10 and a further 0.4 s
		// passes, a 0.05 s frame gives the first shake's offset again.
		shake.loop_mode = true;
		EngineHost.Frame(0.05f);
		Assert.Equal(10f + 0.6f * Mathf.Cos(3f), shake.transform.localEulerAngles.x, 2);
		EngineHost.Frame(0.3f);
		Assert.Equal(10f, shake.transform.localEulerAngles.x, 2);
		EngineHost.Frame(0.4f);
		EngineHost.Frame(0.05f);
		Assert.Equal(10f + 0.6f * Mathf.Cos(3f), shake.transform.localEulerAngles.x, 2);
	}

	[Fact]
	public void RoadLightStaysWhiteThenFlickersGreyThenClears()
	{
		Renderer road = Make<Renderer>("Road");
		road.gameObject.AddComponent<road_light_fluctuate>();
		road.material.color = new Color(0f, 0f, 0f, 1f);
		float firstGrey = 0f;
		bool clearedAgain = false;
		// 100 frames of 0.1 s span 10 s of Time.time; any colour but white must be a grey with r
		// equal to g between 0.6 and 0.99, and the time of the first grey is kept.
		for (int frame = 1; frame <= 100; frame++)
		{
			EngineHost.Frame(0.1f);
			Color c = road.material.color;
			if (c != Color.white)
			{
				Assert.InRange(c.r, 0.6f, 0.99f);
				Assert.Equal(c.r, c.g);
				firstGrey = firstGrey > 0f ? firstGrey : Time.time;
			}
			else if (firstGrey > 0f)
			{
				clearedAgain = true;
			}
		}
		// The first grey must come between 5 and 6.15 s, about frames 50 to 61, and white must
		// return after it.
		Assert.InRange(firstGrey, 5f, 6.15f);
		Assert.True(clearedAgain);
	}

	[Fact]
	public void BackgroundExplosionsGoOffAtRandomSpotsFromTwoTimers()
	{
		GameObject effect = Make("bg_explosions");
		effect.tag = "Explosion";
		// Registering the tagged object as the bg_explosions asset lets every spawned copy be
		// found by the Explosion tag.
		Resources.Add("bg_explosions", effect);
		Make<bg_explosions>("Explosions");

		EngineHost.Run(1f, 0.5f, null);
		Assert.Empty(GameObject.FindGameObjectsWithTag("Explosion"));
		EngineHost.Run(7f, 0.5f, null);
		GameObject[] first = GameObject.FindGameObjectsWithTag("Explosion");
		// None are out after the first Run; by the second there are at least two and by the third
		// at least four, each inside the asserted x, y and z box.
		Assert.True(first.Length >= 2);
		Assert.InRange(first[0].transform.position.z, 50f, 99f);
		EngineHost.Run(8f, 0.5f, null);
		GameObject[] all = GameObject.FindGameObjectsWithTag("Explosion");
		Assert.True(all.Length >= 4);
		foreach (GameObject fx in all)
		{
			Assert.InRange(fx.transform.position.x, -60f, 59f);
			Assert.InRange(fx.transform.position.y, 10f, 29f);
			Assert.InRange(fx.transform.position.z, 50f, 189f);
		}
	}

	[Fact]
	public void ElectricArcJittersBetweenItsPinnedEnds()
	{
		GameObject[] points = new GameObject[4];
		for (int i = 0; i < 4; i++)
		{
			points[i] = Make("E" + i);
			// The points stand 2 apart on x, at 0, 2, 4 and 6; the arc's line renderer is then
			// found on the first point.
			points[i].transform.position = new Vector3(2f * i, 0f, 0f);
		}
		sin_electric arc = Make<sin_electric>("Arc");
		arc.E = points;
		arc.mat = new Material();
		arc.randx_limit = arc.randy_limit = arc.randz_limit = 0.5f;
		Frames(1);

		LineRenderer line = points[0].GetComponent<LineRenderer>();
		Assert.Same(arc.mat, line.material);
		Assert.Equal(0.4f, line.startWidth);
		Assert.Equal(4, line.vertexCount);
		Assert.Equal(points[0].transform.position, line.GetPosition(0));
		// Only the two inner vertices jitter: each must be off its point by a nonzero offset of at
		// most 0.5 per axis, with 0.51 as slack for rounding.
		for (int a = 1; a < 3; a++)
		{
			Vector3 offset = line.GetPosition(a) - points[a].transform.position;
			Assert.NotEqual(Vector3.zero, offset);
			Assert.InRange(offset.x, -0.5f, 0.51f);
			Assert.InRange(offset.y, -0.5f, 0.51f);
			Assert.InRange(offset.z, -0.5f, 0.51f);
		}

		// Moving the last point and running a 0.06 s frame checks that the line's end follows it.
		points[3].transform.position = new Vector3(6f, 3f, 0f);
		EngineHost.Frame(0.06f);
		Assert.Equal(points[3].transform.position, line.GetPosition(3));
	}

	[Fact]
	public void HelicopterFliesBetweenItsLimitsFacingItsWay()
	{
		Animation heli = Make<Animation>("Heli");
		heli.transform.position = new Vector3(0f, 5f, 0f);
		Helicopter_movement move = heli.gameObject.AddComponent<Helicopter_movement>();
		move.left_limit = -20f;
		move.right_limit = 20f;

		// 60 frames of 1/60 s make one second, so x at 10 implies 10 units a second. At that pace
		// x reaches 20 at 2 s and turns, is near 10 at 3 s facing -x, reaches -20 at 6 s and is
		// near -10 at 7 s facing +x, which the later checks fit.
		Frames(60);
		Assert.Equal(10f, heli.transform.position.x, 2);
		Assert.True(heli.IsPlaying("HeliFlying"));
		Assert.Equal(0.2f, heli["HeliFlying"].speed);

		Frames(120);
		Assert.InRange(heli.transform.position.x, 9f, 12f);
		Assert.InRange(heli.transform.position.y, 5f, 6f);
		Assert.Equal(-1f, heli.transform.right.x, 3);

		Frames(240);
		Assert.InRange(heli.transform.position.x, -12f, -9f);
		Assert.InRange(heli.transform.position.y, 5f, 6f);
		Assert.Equal(1f, heli.transform.right.x, 3);
	}

	[Fact]
	public void UpArrowLaunchesABallThatLandsOnTheTarget()
	{
		GameObject sphere = Make<Rigidbody>("Sphere").gameObject;
		sphere.tag = "Ball";
		Resources.Add("projectile ball/Sphere", sphere);
		Make("InstanciationCube");
		Make("Target").transform.position = new Vector3(10f, 0f, 0f);
		Make<BallInstaciation>("Cannon");

		// The key is held for exactly one frame, so it reads as pressed once and a single ball is
		// expected.
		Input.SetKey(KeyCode.UpArrow, true);
		Frames(1);
		Input.SetKey(KeyCode.UpArrow, false);
		GameObject ball = GameObject.FindWithTag("Ball");
		// Frames run until the ball drops below y 0 or 200 frames pass; it must land within 0.3 of
		// the target's x of 10, with z kept at 0.
		for (int i = 0; i < 200 && ball.transform.position.y >= 0f; i++)
		{
			Frames(1);
		}

		Assert.Single(GameObject.FindGameObjectsWithTag("Ball"));
		Assert.Equal(10f, ball.transform.position.x, 0.3);
		Assert.Equal(0f, ball.transform.position.z, 3);
	}
}
