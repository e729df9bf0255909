using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Base of the tests: every test starts on a clean engine (scene, PlayerPrefs, time, input,
/// assets), since the engine stand-in's state is shared.
/// </summary>
public abstract class EngineTest
{
	static Dictionary<FieldInfo, object> startStatics;

	protected EngineTest()
	{
		EngineHost.Reset();
		ResetScriptStatics();
	}

	// The scripts keep state in static fields, as on a fresh start of the game: each test begins
	// with the values they had before the first test ran.
	static void ResetScriptStatics()
	{
		if (startStatics == null)
		{
			startStatics = new Dictionary<FieldInfo, object>();
			foreach (Type type in typeof(Automation).Assembly.GetTypes())
			{
				foreach (FieldInfo f in type.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
				{
					if (!f.IsLiteral && !f.IsInitOnly)
					{
						startStatics[f] = f.GetValue(null);
					}
				}
			}
		}
		foreach (KeyValuePair<FieldInfo, object> f in startStatics)
		{
			f.Key.SetValue(null, f.Value);
		}
	}

	protected static void Frames(int count)
	{
		for (int i = 0; i < count; i++)
		{
			EngineHost.Frame(1f / 60f);
		}
	}

	// Enters a level from its button, with the tips seen and the random rolls seeded by the level,
	// and runs its first frame.
	protected static PlayArea Enter(int level)
	{
		UnityEngine.Random.InitState(level);
		PlayArea.Load(level, true);
		Frames(1);
		return PlayArea.Current;
	}

	// A robot (or other prefab) put on the road facing the turret.
	protected static GameObject Spawn(string prefab, float x, float z)
	{
		return (GameObject)UnityEngine.Object.Instantiate(Resources.Load(prefab), new Vector3(x, 0f, z), Quaternion.Euler(0f, 180f, 0f));
	}

	protected static GameObject Make(string name)
	{
		return new GameObject(name);
	}

	protected static T Make<T>(string name) where T : Component
	{
		return new GameObject(name).AddComponent<T>();
	}
}
