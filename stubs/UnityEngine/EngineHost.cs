// Stand-in for the game engine's player loop, host-side: the scene's objects, the frame
// (Awake, Start, Update, coroutines, InvokeRepeating, animations, agents, bodies, triggers,
// destroys, level loads, input) and the reset between runs. Hosts and tests drive it.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public static class EngineHost
	{
		static readonly List<GameObject> scene = new List<GameObject>();
		static readonly List<Routine> routines = new List<Routine>();
		static readonly List<Invoker> invokers = new List<Invoker>();
		static readonly List<KeyValuePair<Object, float>> destroys = new List<KeyValuePair<Object, float>>();
		static HashSet<long> touching = new HashSet<long>();
		static readonly Dictionary<long, Collider[]> touchingPairs = new Dictionary<long, Collider[]>();
		static readonly HashSet<int> ignoredLayers = new HashSet<int>();
		static readonly Dictionary<Type, Dictionary<string, MethodInfo>> messages = new Dictionary<Type, Dictionary<string, MethodInfo>>();
		static bool inFrame;
		static string levelToLoad;
		static AsyncOperation loadOperation;

		// Host-side: called after every level load with the level's name, so the host can build
		// what the scene holds (no scene file is loaded).
		public static Action<string> LevelLoaded;

		// Host-side: true once a script called Application.Quit.
		public static bool QuitRequested;

		class Routine
		{
			public MonoBehaviour owner;
			public Stack<IEnumerator> stack = new Stack<IEnumerator>();
			public object waitingFor;
			public float resumeAt;
			public int frame;
			public Coroutine handle = new Coroutine();
		}

		class Invoker
		{
			public MonoBehaviour owner;
			public string method;
			public float next;
			public float rate;
		}

		internal static void Register(GameObject go)
		{
			scene.Add(go);
		}

		internal static void Unregister(GameObject go)
		{
			scene.Remove(go);
		}

		// The scene as it is, for lookups that change nothing.
		internal static IReadOnlyList<GameObject> SceneObjects()
		{
			return scene;
		}

		// Host-side: clears the scene, PlayerPrefs, time, input, assets and the loaded level.
		public static void Reset()
		{
			ClearScene();
			ignoredLayers.Clear();
			inFrame = false;
			levelToLoad = null;
			loadOperation = null;
			LevelLoaded = null;
			QuitRequested = false;
			PlayerPrefs.DeleteAll();
			Handheld.Vibrations = 0;
			Time.Reset();
			Input.Reset();
			Resources.Reset();
			Screen.Reset();
			Application.loadedLevelName = "";
		}

		// Host-side: runs one frame of the given seconds.
		public static void Frame(float seconds)
		{
			inFrame = true;
			try
			{
				Time.BeginFrame(seconds);
				Input.BeginFrame();
				StartNewBehaviours();
				foreach (MonoBehaviour b in Behaviours())
				{
					if (b.started && b.enabled && b.gameObject.activeInHierarchy && !b.destroyed)
					{
						Send(b, "Update");
					}
				}
				StepRoutines();
				StepInvokes();
				foreach (GameObject go in scene.ToArray())
				{
					if (!go.destroyed && go.activeInHierarchy)
					{
						foreach (Component c in go.components.ToArray())
						{
							if (!c.destroyed)
							{
								c.Step();
							}
						}
					}
				}
				// What this frame created starts before its first physics step.
				StartNewBehaviours();
				// Trigger messages here come after Update, coroutines and invokes of the same
				// frame. Unity runs its physics step and trigger messages before Update.
				CheckTriggers();
				RunDestroys();
			}
			finally
			{
				inFrame = false;
			}
			if (levelToLoad != null)
			{
				DoLoad();
			}
		}

		// Host-side: runs frames of the given seconds until the given game time has passed or
		// until stop returns true.
		public static void Run(float seconds, float frame, Func<bool> stop)
		{
			for (float t = 0f; t < seconds && (stop == null || !stop()); t += frame)
			{
				Frame(frame);
			}
		}

		static List<MonoBehaviour> Behaviours()
		{
			List<MonoBehaviour> list = new List<MonoBehaviour>();
			foreach (GameObject go in scene)
			{
				foreach (Component c in go.components)
				{
					MonoBehaviour b = c as MonoBehaviour;
					if (b != null)
					{
						list.Add(b);
					}
				}
			}
			return list;
		}

		static void StartNewBehaviours()
		{
			for (int pass = 0; pass < 10; pass++)
			{
				bool any = false;
				foreach (MonoBehaviour b in Behaviours())
				{
					if (!b.awoken && !b.destroyed && b.gameObject.activeInHierarchy)
					{
						b.awoken = true;
						any = true;
						Send(b, "Awake");
					}
				}
				foreach (MonoBehaviour b in Behaviours())
				{
					if (b.awoken && !b.started && !b.destroyed && b.enabled && b.gameObject.activeInHierarchy)
					{
						b.started = true;
						any = true;
						object result = Send(b, "Start");
						if (result is IEnumerator)
						{
							StartCoroutine(b, (IEnumerator)result);
						}
					}
				}
				if (!any)
				{
					return;
				}
			}
		}

		static MethodInfo Message(Type type, string name)
		{
			Dictionary<string, MethodInfo> byName;
			if (!messages.TryGetValue(type, out byName))
			{
				byName = new Dictionary<string, MethodInfo>();
				messages[type] = byName;
			}
			MethodInfo m;
			if (!byName.TryGetValue(name, out m))
			{
				for (Type t = type; t != null && m == null; t = t.BaseType)
				{
					foreach (MethodInfo candidate in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					{
						if (candidate.Name == name)
						{
							m = candidate;
							break;
						}
					}
				}
				byName[name] = m;
			}
			return m;
		}

		internal static object Send(MonoBehaviour b, string name, params object[] args)
		{
			MethodInfo m = Message(b.GetType(), name);
			if (m == null)
			{
				return null;
			}
			try
			{
				return m.Invoke(b, m.GetParameters().Length == 0 ? null : args);
			}
			catch (TargetInvocationException e)
			{
				// As in the engine, an exception in a script is logged and the frame goes on.
				Debug.LogError(b.GetType().Name + "." + name + ": " + e.InnerException);
				return null;
			}
		}

		internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine)
		{
			Routine r = new Routine();
			r.owner = owner;
			r.stack.Push(routine);
			routines.Add(r);
			Advance(r);
			return r.handle;
		}

		// A routine goes on at the earliest in the frame after it yielded.
		static bool Ready(Routine r)
		{
			if (r.frame == Time.frameCount)
			{
				return false;
			}
			if (r.waitingFor is WaitForSeconds)
			{
				return Time.time >= r.resumeAt;
			}
			if (r.waitingFor is AsyncOperation)
			{
				return ((AsyncOperation)r.waitingFor).isDone;
			}
			if (r.waitingFor is Coroutine)
			{
				return ((Coroutine)r.waitingFor).done;
			}
			return true;
		}

		static void Advance(Routine r)
		{
			while (r.stack.Count > 0)
			{
				IEnumerator top = r.stack.Peek();
				bool more;
				try
				{
					more = top.MoveNext();
				}
				catch (Exception e)
				{
					Debug.LogError("coroutine of " + r.owner.GetType().Name + ": " + e);
					more = false;
					r.stack.Clear();
				}
				if (!more)
				{
					if (r.stack.Count > 0)
					{
						r.stack.Pop();
					}
					continue;
				}
				object y = top.Current;
				if (y is IEnumerator)
				{
					r.stack.Push((IEnumerator)y);
					continue;
				}
				r.waitingFor = y;
				r.frame = Time.frameCount;
				if (y is WaitForSeconds)
				{
					r.resumeAt = Time.time + ((WaitForSeconds)y).seconds;
				}
				return;
			}
			r.handle.done = true;
			routines.Remove(r);
		}

		static void StepRoutines()
		{
			foreach (Routine r in routines.ToArray())
			{
				if (r.owner.destroyed || !r.owner.gameObject.activeInHierarchy)
				{
					routines.Remove(r);
				}
				else if (Ready(r))
				{
					Advance(r);
				}
			}
		}

		internal static void AddInvoke(MonoBehaviour owner, string method, float time, float rate)
		{
			Invoker i = new Invoker();
			i.owner = owner;
			i.method = method;
			i.next = Time.time + time;
			i.rate = rate;
			invokers.Add(i);
		}

		static void StepInvokes()
		{
			foreach (Invoker i in invokers.ToArray())
			{
				if (i.owner.destroyed)
				{
					invokers.Remove(i);
					continue;
				}
				while (Time.time >= i.next && !i.owner.destroyed)
				{
					Send(i.owner, i.method);
					i.next += i.rate > 0f ? i.rate : float.PositiveInfinity;
				}
			}
		}

		internal static void IgnoreLayerCollision(int a, int b, bool ignore)
		{
			int key = Math.Min(a, b) * 64 + Math.Max(a, b);
			if (ignore)
			{
				ignoredLayers.Add(key);
			}
			else
			{
				ignoredLayers.Remove(key);
			}
		}

		internal static List<Collider> ActiveColliders()
		{
			List<Collider> list = new List<Collider>();
			foreach (GameObject go in scene)
			{
				if (!go.activeInHierarchy)
				{
					continue;
				}
				foreach (Component c in go.components)
				{
					Collider col = c as Collider;
					if (col != null && col.enabled && !col.destroyed)
					{
						list.Add(col);
					}
				}
			}
			return list;
		}

		static void CheckTriggers()
		{
			List<Collider> cols = ActiveColliders();
			Bounds[] boxes = new Bounds[cols.Count];
			for (int i = 0; i < cols.Count; i++)
			{
				boxes[i] = cols[i].WorldBounds();
			}
			HashSet<long> now = new HashSet<long>();
			List<Collider[]> entered = new List<Collider[]>();
			for (int i = 0; i < cols.Count; i++)
			{
				for (int j = i + 1; j < cols.Count; j++)
				{
					Collider a = cols[i];
					Collider b = cols[j];
					// A pair counts when either side is a trigger and their world bounds overlap,
					// and only enter and exit messages are sent. Unity also needs a Rigidbody on
					// one side, tests the collider shapes rather than their bounds, and sends
					// OnTriggerStay.
					if (!(a.isTrigger || b.isTrigger) || a.gameObject == b.gameObject)
					{
						continue;
					}
					int la = a.gameObject.layer;
					int lb = b.gameObject.layer;
					if (ignoredLayers.Contains(Math.Min(la, lb) * 64 + Math.Max(la, lb)) || !boxes[i].Intersects(boxes[j]))
					{
						continue;
					}
					long key = PairKey(a, b);
					now.Add(key);
					if (!touching.Contains(key))
					{
						touchingPairs[key] = new Collider[] { a, b };
						entered.Add(touchingPairs[key]);
					}
				}
			}
			List<Collider[]> exited = new List<Collider[]>();
			foreach (long key in touching)
			{
				if (!now.Contains(key))
				{
					Collider[] pair = touchingPairs[key];
					touchingPairs.Remove(key);
					if (!pair[0].destroyed && !pair[1].destroyed)
					{
						exited.Add(pair);
					}
				}
			}
			touching = now;
			foreach (Collider[] pair in entered)
			{
				SendTrigger("OnTriggerEnter", pair[0], pair[1]);
			}
			foreach (Collider[] pair in exited)
			{
				SendTrigger("OnTriggerExit", pair[0], pair[1]);
			}
		}

		static long PairKey(Collider a, Collider b)
		{
			long ha = a.Id;
			long hb = b.Id;
			return ha < hb ? (ha << 32) | hb : (hb << 32) | ha;
		}

		static void SendTrigger(string message, Collider a, Collider b)
		{
			foreach (Component c in a.gameObject.components.ToArray())
			{
				if (c is MonoBehaviour && !c.destroyed && !b.destroyed)
				{
					Send((MonoBehaviour)c, message, b);
				}
			}
			foreach (Component c in b.gameObject.components.ToArray())
			{
				if (c is MonoBehaviour && !c.destroyed && !a.destroyed)
				{
					Send((MonoBehaviour)c, message, a);
				}
			}
		}

		internal static void ScheduleDestroy(Object obj, float delay)
		{
			if ((object)obj == null || obj.destroyed)
			{
				return;
			}
			destroys.Add(new KeyValuePair<Object, float>(obj, Time.time + delay));
			if (!inFrame && delay <= 0f)
			{
				RunDestroys();
			}
		}

		static void RunDestroys()
		{
			foreach (KeyValuePair<Object, float> d in destroys.ToArray())
			{
				if (d.Value > Time.time)
				{
					continue;
				}
				destroys.Remove(d);
				if (d.Key.destroyed)
				{
					continue;
				}
				GameObject go = d.Key as GameObject;
				if (go != null)
				{
					MarkDestroyed(go, true);
				}
				else if (d.Key is Component && !(d.Key is Transform))
				{
					Component c = (Component)d.Key;
					c.destroyed = true;
					c.gameObject.components.Remove(c);
				}
			}
		}

		static void MarkDestroyed(GameObject go, bool detach)
		{
			if (detach && go.transform.parent != null)
			{
				go.transform.parent.children.Remove(go.transform);
			}
			foreach (Transform child in go.transform.children.ToArray())
			{
				MarkDestroyed(child.gameObject, false);
			}
			// Nothing is sent to the objects' behaviours here. Unity sends them OnDisable and
			// OnDestroy.
			go.destroyed = true;
			foreach (Component c in go.components)
			{
				c.destroyed = true;
			}
			scene.Remove(go);
		}

		internal static AsyncOperation RequestLoad(string name)
		{
			levelToLoad = name;
			loadOperation = new AsyncOperation();
			AsyncOperation op = loadOperation;
			if (!inFrame)
			{
				DoLoad();
			}
			return op;
		}

		// Every object of the scene is destroyed, with what runs on them.
		static void ClearScene()
		{
			foreach (GameObject go in scene.ToArray())
			{
				MarkDestroyed(go, false);
			}
			scene.Clear();
			routines.Clear();
			invokers.Clear();
			destroys.Clear();
			touching.Clear();
			touchingPairs.Clear();
		}

		static void DoLoad()
		{
			string name = levelToLoad;
			AsyncOperation op = loadOperation;
			levelToLoad = null;
			loadOperation = null;
			ClearScene();
			Application.loadedLevelName = name;
			// Any load, async or not, finishes at the end of the frame that asked for it, or at
			// once when asked outside a frame. Unity's LoadLevelAsync completes over later frames.
			op.isDone = true;
			if (LevelLoaded != null)
			{
				LevelLoaded(name);
			}
		}
	}
}
