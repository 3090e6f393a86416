// Stand-in for the Unity engine (not Unity itself): plain physics. A rigidbody's velocity moves it
// each fixed step; every collider is an axis-aligned box around its object.
using System;

namespace UnityEngine
{
	public class Collider : Component
	{
		public bool enabled = true;
		public bool isTrigger;
		// The box's size and offset (the start sets them; there is no mesh).
		public Vector3 size = new Vector3(1, 1, 1);
		public Vector3 center;

		internal Rigidbody attachedRigidbody
		{
			get
			{
				for (Transform t = transform; t != null; t = t.parent)
					if (t.GetComponent<Rigidbody>() != null) return t.GetComponent<Rigidbody>();
				return null;
			}
		}

		/// <summary>
		/// Min and Max use only position and center, ignoring the transform's rotation and scale,
		/// unlike Unity, where a box collider's bounds follow both.
		/// </summary>
		internal Vector3 Min { get { return transform.position + center - size * 0.5f; } }
		internal Vector3 Max { get { return transform.position + center + size * 0.5f; } }
	}

	public class Rigidbody : Component
	{
		public Vector3 velocity;
		public Vector3 angularVelocity;
		public float mass = 1;
		public bool isKinematic;
	}

	public struct ContactPoint
	{
		public Vector3 point;
	}

	public class Collision
	{
		public Collider collider;
		public ContactPoint[] contacts;
		public GameObject gameObject { get { return collider.gameObject; } }
		public Rigidbody rigidbody { get { return collider.attachedRigidbody; } }
	}

	public struct RaycastHit
	{
		public Collider collider;
		public float distance;
	}

	public static class Physics
	{
		public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float distance)
		{
			hitInfo = new RaycastHit();
			float best = float.MaxValue;
			foreach (Collider c in Engine.ActiveColliders())
			{
				Vector3 min = c.Min, max = c.Max;
				if (Inside(origin, min, max)) continue;
				float t;
				if (Hit(origin, direction, min, max, out t) && t <= distance && t < best)
				{
					best = t;
					hitInfo.collider = c;
					hitInfo.distance = t;
				}
			}
			return hitInfo.collider != null;
		}

		static bool Inside(Vector3 p, Vector3 min, Vector3 max)
		{
			return p.x >= min.x && p.x <= max.x && p.y >= min.y && p.y <= max.y && p.z >= min.z && p.z <= max.z;
		}

		static bool Hit(Vector3 o, Vector3 d, Vector3 min, Vector3 max, out float t)
		{
			float near = 0, far = float.MaxValue;
			t = 0;
			float[] oo = { o.x, o.y, o.z }, dd = { d.x, d.y, d.z }, lo = { min.x, min.y, min.z }, hi = { max.x, max.y, max.z };
			float len = d.magnitude;
			for (int i = 0; i < 3; i++)
			{
				if (Math.Abs(dd[i]) < 1e-6f)
				{
					if (oo[i] < lo[i] || oo[i] > hi[i]) return false;
					continue;
				}
				float a = (lo[i] - oo[i]) / dd[i], b = (hi[i] - oo[i]) / dd[i];
				if (a > b) { float s = a; a = b; b = s; }
				near = Math.Max(near, a);
				far = Math.Min(far, b);
				if (near > far) return false;
			}
			t = near * len;
			return true;
		}

		internal static bool Overlap(Collider a, Collider b)
		{
			Vector3 amin = a.Min, amax = a.Max, bmin = b.Min, bmax = b.Max;
			return amin.x < bmax.x && amax.x > bmin.x && amin.y < bmax.y && amax.y > bmin.y && amin.z < bmax.z && amax.z > bmin.z;
		}
	}
}
