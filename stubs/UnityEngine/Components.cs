// Stand-in for the game engine's built-in components and assets: Animation, Renderer, Material,
// LineRenderer, AudioSource, Camera, Texture. Nothing is drawn or heard; each keeps the state the
// scripts set and read.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public class AnimationState
	{
		public float time;
		public float speed = 1f;
		public float length = 1f;
		internal bool playing;

		internal AnimationState Copy()
		{
			return (AnimationState)MemberwiseClone();
		}
	}

	public class Animation : Behaviour
	{
		List<KeyValuePair<string, AnimationState>> states = new List<KeyValuePair<string, AnimationState>>();

		// A clip is known once it is named; each lasts one second.
		public AnimationState this[string name]
		{
			get
			{
				foreach (KeyValuePair<string, AnimationState> s in states)
				{
					if (s.Key == name)
					{
						return s.Value;
					}
				}
				// An unknown clip name is added here as a new one-second clip. Unity's Animation
				// indexer gives null for a clip it does not have.
				AnimationState state = new AnimationState();
				states.Add(new KeyValuePair<string, AnimationState>(name, state));
				return state;
			}
		}

		public bool Play()
		{
			if (states.Count == 0)
			{
				return false;
			}
			return Play(states[0].Key);
		}

		public bool Play(string name)
		{
			AnimationState state = this[name];
			foreach (KeyValuePair<string, AnimationState> s in states)
			{
				if (s.Value != state)
				{
					s.Value.playing = false;
					s.Value.time = 0f;
				}
			}
			state.playing = true;
			// This always returns true, even for a name never seen before. Unity's Play returns
			// false when the clip does not exist.
			return true;
		}

		public bool IsPlaying(string name)
		{
			return this[name].playing;
		}

		internal override void OnCloned()
		{
			List<KeyValuePair<string, AnimationState>> copy = new List<KeyValuePair<string, AnimationState>>();
			foreach (KeyValuePair<string, AnimationState> s in states)
			{
				copy.Add(new KeyValuePair<string, AnimationState>(s.Key, s.Value.Copy()));
			}
			states = copy;
		}

		internal override void Step()
		{
			if (!enabled)
			{
				return;
			}
			foreach (KeyValuePair<string, AnimationState> s in states)
			{
				AnimationState state = s.Value;
				if (!state.playing)
				{
					continue;
				}
				state.time += Time.deltaTime * state.speed;
				if (state.time >= state.length)
				{
					state.playing = false;
					state.time = 0f;
				}
			}
		}
	}

	public class Texture : Object
	{
	}

	public class Texture2D : Texture
	{
	}

	public class Material : Object
	{
		readonly Dictionary<string, float> floats = new Dictionary<string, float>();

		public Color color = Color.white;
		public Texture mainTexture;

		public Material()
		{
		}

		public Material(Material source)
		{
			color = source.color;
			mainTexture = source.mainTexture;
			floats = new Dictionary<string, float>(source.floats);
			name = source.name;
		}

		public void SetFloat(string property, float value)
		{
			floats[property] = value;
		}

		public float GetFloat(string property)
		{
			float v;
			return floats.TryGetValue(property, out v) ? v : 0f;
		}
	}

	public class Renderer : Component
	{
		bool on = true;

		public Material material = new Material();

		public bool enabled
		{
			get { return on; }
			set { on = value; }
		}

		internal override void OnCloned()
		{
			material = new Material(material);
		}
	}

	public class LineRenderer : Renderer
	{
		Vector3[] positions = new Vector3[0];

		// Host-side: the line's width at its start and end.
		public float startWidth { get; private set; }
		public float endWidth { get; private set; }

		public void SetWidth(float start, float end)
		{
			startWidth = start;
			endWidth = end;
		}

		public void SetVertexCount(int count)
		{
			Array.Resize(ref positions, count);
		}

		public void SetPosition(int index, Vector3 position)
		{
			positions[index] = position;
		}

		// Host-side: a vertex as last set.
		public Vector3 GetPosition(int index)
		{
			return positions[index];
		}

		// Host-side: the number of vertices.
		public int vertexCount { get { return positions.Length; } }

		internal override void OnCloned()
		{
			base.OnCloned();
			positions = (Vector3[])positions.Clone();
		}
	}

	public class AudioSource : Behaviour
	{
		public bool mute;

		public bool isPlaying { get; private set; }

		// Host-side: how many times Play was called.
		public int plays { get; private set; }

		public void Play()
		{
			// Once Play is called, isPlaying stays true for good. Unity's AudioSource turns it
			// false when the clip ends.
			isPlaying = true;
			plays++;
		}
	}

	public class Camera : Behaviour
	{
		public float fieldOfView = 60f;

		public static Camera main
		{
			get
			{
				foreach (GameObject go in GameObject.FindGameObjectsWithTag("MainCamera"))
				{
					Camera c = go.GetComponent<Camera>();
					if (c != null && c.enabled)
					{
						return c;
					}
				}
				return null;
			}
		}

		float TanHalf { get { return (float)Math.Tan(fieldOfView * Math.PI / 360.0); } }
		float Aspect { get { return (float)Screen.width / Screen.height; } }

		public Ray ViewportPointToRay(Vector3 p)
		{
			Vector3 local = new Vector3((p.x - 0.5f) * 2f * TanHalf * Aspect, (p.y - 0.5f) * 2f * TanHalf, 1f);
			// The ray starts at the camera's position. Unity's ray starts on the near clip plane.
			return new Ray(transform.position, transform.rotation * local);
		}

		public Ray ScreenPointToRay(Vector3 p)
		{
			return ViewportPointToRay(new Vector3(p.x / Screen.width, p.y / Screen.height, 0f));
		}

		public Vector3 WorldToScreenPoint(Vector3 w)
		{
			Vector3 local = transform.rotation.Inverse() * (w - transform.position);
			float vx = local.x / (local.z * TanHalf * Aspect) * 0.5f + 0.5f;
			float vy = local.y / (local.z * TanHalf) * 0.5f + 0.5f;
			return new Vector3(vx * Screen.width, vy * Screen.height, local.z);
		}
	}
}
