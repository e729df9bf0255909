// Stand-in for the game engine's physics and navigation: box colliders taken axis-aligned at
// their object's position, raycasts against them, rigid bodies moved by their velocity, and
// navigation agents that walk straight to their destination (there is no mesh).
using System;

namespace UnityEngine
{
	/// <summary>
	/// Raycast filters colliders by layer mask, then Enter clips the ray against each box one axis
	/// at a time to find where it enters.
	/// </summary>
	internal struct Bounds
	{
		public Vector3 min;
		public Vector3 max;

		public bool Intersects(Bounds o)
		{
			return min.x <= o.max.x && max.x >= o.min.x && min.y <= o.max.y && max.y >= o.min.y && min.z <= o.max.z && max.z >= o.min.z;
		}

		public bool Contains(Vector3 p)
		{
			return p.x > min.x && p.x < max.x && p.y > min.y && p.y < max.y && p.z > min.z && p.z < max.z;
		}
	}

	public class Collider : Component
	{
		static int ids;
		[NotCloned] internal readonly int Id = ++ids;
		bool on = true;

		public bool isTrigger;

		public bool enabled
		{
			get { return on; }
			set { on = value; }
		}

		internal virtual Vector3 BoxCenter { get { return Vector3.zero; } }
		internal virtual Vector3 BoxSize { get { return Vector3.one; } }

		internal Bounds WorldBounds()
		{
			Vector3 s = transform.lossyScale;
			Vector3 c = transform.position + Vector3.Scale(BoxCenter, s);
			Vector3 size = Vector3.Scale(BoxSize, s);
			Vector3 half = new Vector3(Math.Abs(size.x), Math.Abs(size.y), Math.Abs(size.z)) * 0.5f;
			Bounds b;
			b.min = c - half;
			b.max = c + half;
			return b;
		}
	}

	public class BoxCollider : Collider
	{
		public Vector3 center;
		public Vector3 size = Vector3.one;

		internal override Vector3 BoxCenter { get { return center; } }
		internal override Vector3 BoxSize { get { return size; } }
	}

	public struct RaycastHit
	{
		public Vector3 point;
		public float distance;
		public Collider collider;

		public Transform transform { get { return collider == null ? null : collider.transform; } }
	}

	public static class Physics
	{
		public const int DefaultRaycastLayers = ~(1 << 2);

		public static Vector3 gravity = new Vector3(0f, -9.81f, 0f);

		public static void IgnoreLayerCollision(int layer1, int layer2, bool ignore)
		{
			EngineHost.IgnoreLayerCollision(layer1, layer2, ignore);
		}

		public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float distance)
		{
			return Raycast(origin, direction, out hitInfo, distance, DefaultRaycastLayers);
		}

		public static bool Raycast(Ray ray, out RaycastHit hitInfo, float distance)
		{
			return Raycast(ray.origin, ray.direction, out hitInfo, distance, DefaultRaycastLayers);
		}

		public static bool Raycast(Ray ray, out RaycastHit hitInfo, float distance, int layerMask)
		{
			return Raycast(ray.origin, ray.direction, out hitInfo, distance, layerMask);
		}

		// The nearest collider the ray enters within the distance; one it starts inside is not hit.
		public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float distance, int layerMask)
		{
			hitInfo = new RaycastHit();
			Vector3 d = direction.normalized;
			float best = float.PositiveInfinity;
			foreach (Collider c in EngineHost.ActiveColliders())
			{
				if ((layerMask & (1 << c.gameObject.layer)) == 0)
				{
					continue;
				}
				Bounds b = c.WorldBounds();
				if (b.Contains(origin))
				{
					continue;
				}
				float t;
				if (Enter(origin, d, b, out t) && t <= distance && t < best)
				{
					best = t;
					hitInfo.collider = c;
					hitInfo.distance = t;
					hitInfo.point = origin + d * t;
				}
			}
			return hitInfo.collider != null;
		}

		static bool Enter(Vector3 o, Vector3 d, Bounds b, out float t)
		{
			float near = 0f;
			float far = float.PositiveInfinity;
			t = 0f;
			float[] os = { o.x, o.y, o.z };
			float[] ds = { d.x, d.y, d.z };
			float[] mins = { b.min.x, b.min.y, b.min.z };
			float[] maxs = { b.max.x, b.max.y, b.max.z };
			for (int i = 0; i < 3; i++)
			{
				if (Math.Abs(ds[i]) < 1e-8f)
				{
					if (os[i] < mins[i] || os[i] > maxs[i])
					{
						return false;
					}
					continue;
				}
				float t1 = (mins[i] - os[i]) / ds[i];
				float t2 = (maxs[i] - os[i]) / ds[i];
				near = Math.Max(near, Math.Min(t1, t2));
				far = Math.Min(far, Math.Max(t1, t2));
				if (near > far)
				{
					return false;
				}
			}
			t = near;
			return true;
		}
	}

	public class Rigidbody : Component
	{
		public Vector3 velocity;
		public float mass = 1f;
		public bool useGravity = true;

		/// <summary>
		/// Velocity is applied once per Step with Time.deltaTime and colliders never stop the body,
		/// whereas the engine's physics runs on a fixed timestep and resolves contacts.
		/// </summary>
		internal override void Step()
		{
			if (useGravity)
			{
				velocity = velocity + Physics.gravity * Time.deltaTime;
			}
			transform.position = transform.position + velocity * Time.deltaTime;
		}
	}

	public struct NavMeshHit
	{
		public Vector3 position;
	}

	public class NavMeshAgent : Behaviour
	{
		Vector3 target;
		bool hasTarget;

		public float speed = 3.5f;

		public Vector3 destination
		{
			get { return hasTarget ? target : transform.position; }
			set
			{
				target = value;
				hasTarget = true;
			}
		}

		public float remainingDistance
		{
			get { return hasTarget ? Vector3.Distance(transform.position, target) : 0f; }
		}

		/// <summary>
		/// The agent moves at full speed at once, turns instantly and stops only at the target,
		/// without the engine's acceleration, angular speed or stopping distance.
		/// </summary>
		internal override void Step()
		{
			if (!enabled || !hasTarget)
			{
				return;
			}
			Vector3 to = target - transform.position;
			float step = speed * Time.deltaTime;
			if (to.magnitude <= step)
			{
				transform.position = target;
				return;
			}
			Vector3 flat = new Vector3(to.x, 0f, to.z);
			if (flat.sqrMagnitude > 1e-6f)
			{
				transform.rotation = Quaternion.LookRotation(flat, Vector3.up);
			}
			transform.position = transform.position + to.normalized * step;
		}
	}
}
