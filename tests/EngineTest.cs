using System;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Base of the tests: every test starts on a clean engine (scene, PlayerPrefs, time, input,
/// assets), since the engine stand-in's state is shared.
/// </summary>
public abstract class EngineTest
{
	protected EngineTest()
	{
		EngineHost.Reset();
	}

	protected static void Frames(int count)
	{
		for (int i = 0; i < count; i++)
		{
			EngineHost.Frame(1f / 60f);
		}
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
