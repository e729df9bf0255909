// Stand-in for the game engine's static services: Time, Input, Screen, Application, PlayerPrefs,
// Resources, Debug, Handheld and GUI. Members marked host-side are for the host and the tests.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	/// <summary>
	/// Screen size is fixed at 1280 by 720 here until the host sets it, where Unity reports the
	/// real display's size.
	/// </summary>
	public static class Time
	{
		static float scale = 1f;

		public static float deltaTime { get; private set; }
		public static float unscaledDeltaTime { get; private set; }
		public static float time { get; private set; }
		public static int frameCount { get; private set; }

		public static float timeScale
		{
			get { return scale; }
			set { scale = value; }
		}

		internal static void BeginFrame(float seconds)
		{
			frameCount++;
			unscaledDeltaTime = seconds;
			deltaTime = seconds * scale;
			time += deltaTime;
		}

		internal static void Reset()
		{
			scale = 1f;
			deltaTime = 0f;
			unscaledDeltaTime = 0f;
			time = 0f;
			frameCount = 0;
		}
	}

	public enum KeyCode
	{
		None,
		A,
		Escape,
		Space,
		Return,
		UpArrow,
		DownArrow,
		LeftArrow,
		RightArrow
	}

	public enum TouchPhase
	{
		Began,
		Moved,
		Stationary,
		Ended,
		Canceled
	}

	public struct Touch
	{
		public int fingerId;
		public Vector2 position;
		public Vector2 deltaPosition;
		public TouchPhase phase;
	}

	public static class Input
	{
		static readonly HashSet<int> held = new HashSet<int>();
		static HashSet<int> before = new HashSet<int>();
		static HashSet<int> seen = new HashSet<int>();
		static readonly SortedDictionary<int, Vector2> fingers = new SortedDictionary<int, Vector2>();
		static SortedDictionary<int, Vector2> lastFingers = new SortedDictionary<int, Vector2>();
		static readonly List<Touch> touches = new List<Touch>();

		// Host-side: the pointer's position in pixels.
		public static Vector3 mousePosition { get; set; }

		// Host-side: the device's tilt.
		public static Vector3 acceleration { get; set; }

		// Host-side: holds or lets go a key.
		public static void SetKey(KeyCode key, bool down)
		{
			Set((int)key, down);
		}

		// Host-side: holds or lets go a mouse button.
		public static void SetMouseButton(int button, bool down)
		{
			Set(1000 + button, down);
		}

		// Host-side: the fingers now on the screen, by finger id (their index), in pixels.
		public static void SetTouches(params Vector2[] positions)
		{
			fingers.Clear();
			for (int i = 0; i < positions.Length; i++)
			{
				fingers[i] = positions[i];
			}
		}

		static void Set(int code, bool down)
		{
			if (down)
			{
				held.Add(code);
			}
			else
			{
				held.Remove(code);
			}
		}

		public static bool GetKey(KeyCode key) { return seen.Contains((int)key); }
		public static bool GetKeyDown(KeyCode key) { return seen.Contains((int)key) && !before.Contains((int)key); }
		public static bool GetMouseButton(int button) { return seen.Contains(1000 + button); }
		public static bool GetMouseButtonDown(int button) { return seen.Contains(1000 + button) && !before.Contains(1000 + button); }
		public static bool GetMouseButtonUp(int button) { return !seen.Contains(1000 + button) && before.Contains(1000 + button); }

		public static int touchCount { get { return touches.Count; } }
		public static Touch GetTouch(int index) { return touches[index]; }

		// The readings of a frame are what the host set before it; Down and Up hold for that one
		// frame.
		internal static void BeginFrame()
		{
			before = seen;
			seen = new HashSet<int>(held);
			touches.Clear();
			foreach (KeyValuePair<int, Vector2> f in fingers)
			{
				Touch t = new Touch();
				t.fingerId = f.Key;
				t.position = f.Value;
				Vector2 last;
				if (lastFingers.TryGetValue(f.Key, out last))
				{
					t.deltaPosition = f.Value - last;
					t.phase = t.deltaPosition.magnitude > 0f ? TouchPhase.Moved : TouchPhase.Stationary;
				}
				else
				{
					t.phase = TouchPhase.Began;
				}
				touches.Add(t);
			}
			foreach (KeyValuePair<int, Vector2> f in lastFingers)
			{
				if (!fingers.ContainsKey(f.Key))
				{
					Touch t = new Touch();
					t.fingerId = f.Key;
					t.position = f.Value;
					t.phase = TouchPhase.Ended;
					touches.Add(t);
				}
			}
			lastFingers = new SortedDictionary<int, Vector2>(fingers);
		}

		internal static void Reset()
		{
			held.Clear();
			before = new HashSet<int>();
			seen = new HashSet<int>();
			fingers.Clear();
			lastFingers = new SortedDictionary<int, Vector2>();
			touches.Clear();
			mousePosition = Vector3.zero;
			acceleration = Vector3.zero;
		}
	}

	public static class Screen
	{
		// Host-side settable: the screen's size in pixels.
		public static int width { get; set; }
		public static int height { get; set; }
		public static bool showCursor { get; set; }

		internal static void Reset()
		{
			width = 1280;
			height = 720;
			showCursor = true;
		}

		static Screen()
		{
			Reset();
		}
	}

	public static class Application
	{
		public static string loadedLevelName { get; internal set; }

		public static void LoadLevel(string name)
		{
			EngineHost.RequestLoad(name);
		}

		public static AsyncOperation LoadLevelAsync(string name)
		{
			return EngineHost.RequestLoad(name);
		}

		public static void Quit()
		{
			EngineHost.QuitRequested = true;
		}

		static Application()
		{
			loadedLevelName = "";
		}
	}

	/// <summary>
	/// Values live only in this process's memory, where Unity keeps them on disk between runs.
	/// </summary>
	public static class PlayerPrefs
	{
		static readonly Dictionary<string, int> ints = new Dictionary<string, int>();
		static readonly Dictionary<string, string> strings = new Dictionary<string, string>();

		public static int GetInt(string key)
		{
			int v;
			return ints.TryGetValue(key, out v) ? v : 0;
		}

		public static void SetInt(string key, int value)
		{
			ints[key] = value;
		}

		public static string GetString(string key)
		{
			string v;
			return strings.TryGetValue(key, out v) ? v : "";
		}

		public static void SetString(string key, string value)
		{
			strings[key] = value;
		}

		public static void DeleteAll()
		{
			ints.Clear();
			strings.Clear();
		}
	}

	public static class Resources
	{
		static readonly Dictionary<string, Object> assets = new Dictionary<string, Object>();

		// Host-side: makes a built object an asset under the path; it leaves the scene.
		public static void Add(string path, Object asset)
		{
			GameObject go = asset as GameObject;
			if (go != null)
			{
				MakeAsset(go);
			}
			assets[path] = asset;
		}

		static void MakeAsset(GameObject go)
		{
			go.isAsset = true;
			EngineHost.Unregister(go);
			foreach (Transform child in go.transform.children)
			{
				MakeAsset(child.gameObject);
			}
		}

		/// <summary>
		/// For a path with no asset this never returns null, unlike Unity's Resources.Load, which
		/// does.
		/// </summary>
		public static Object Load(string path)
		{
			Object asset;
			if (!assets.TryGetValue(path, out asset))
			{
				// Missing art: a blank placeholder named after the path.
				GameObject blank = new GameObject(path);
				MakeAsset(blank);
				asset = blank;
				assets[path] = asset;
			}
			return asset;
		}

		internal static void Reset()
		{
			assets.Clear();
		}
	}

	public static class Debug
	{
		/// <summary>
		/// Messages go to standard error here, where Unity writes them to its console and log.
		/// </summary>
		public static void Log(object message)
		{
			Console.Error.WriteLine(message);
		}

		public static void LogError(object message)
		{
			Console.Error.WriteLine("error: " + message);
		}

		/// <summary>
		/// Draws nothing, where Unity draws the ray in the Scene view.
		/// </summary>
		public static void DrawRay(Vector3 start, Vector3 dir, Color color)
		{
		}
	}

	public static class Handheld
	{
		// Host-side: how many times the device was asked to vibrate.
		public static int Vibrations { get; set; }

		/// <summary>
		/// Only counts the call, where Unity vibrates the device.
		/// </summary>
		public static void Vibrate()
		{
			Vibrations++;
		}
	}

	public static class GUI
	{
		/// <summary>
		/// Draws nothing, where Unity draws a box during OnGUI.
		/// </summary>
		public static void Box(Rect position, string text)
		{
		}
	}

	public class YieldInstruction
	{
	}

	public sealed class WaitForSeconds : YieldInstruction
	{
		internal readonly float seconds;

		public WaitForSeconds(float seconds)
		{
			this.seconds = seconds;
		}
	}

	public class AsyncOperation : YieldInstruction
	{
		public bool isDone { get; internal set; }
	}

	public sealed class Coroutine : YieldInstruction
	{
		internal bool done;
	}
}
