// Plain stand-in for the game engine: physics values that the host sets where a simulation would, and
// casts against the level's axis-aligned box colliders. No simulation runs.
using System;
using System.Linq;

namespace UnityEngine
{
	public class Rigidbody : Component
	{
		public Vector3 velocity, centerOfMass;
		public float drag;
	}

	public class Collider : Component { }

	public class BoxCollider : Collider
	{
		public Vector3 center, size = new Vector3 (1, 1, 1);
	}

	public struct WheelFrictionCurve
	{
		public float stiffness;
	}

	public struct WheelHit
	{
		public Vector3 point;
		public float sidewaysSlip;
	}

	public class WheelCollider : Collider
	{
		public float rpm, motorTorque, steerAngle, radius = 0.5f, suspensionDistance = 0.1f;
		public Vector3 center;
		public WheelFrictionCurve sidewaysFriction;
		public WheelHit groundHit;

		/// <summary>
		/// The host's sideways slip, at the point where the suspension ray from the centre meets a
		/// collider; false when it meets none.
		/// </summary>
		public bool GetGroundHit (out WheelHit hit)
		{
			hit = groundHit;
			RaycastHit ground;
			bool grounded = Physics.Raycast (transform.TransformPoint (center), -transform.up, out ground, suspensionDistance + radius);
			hit.point = ground.point;
			return grounded;
		}
	}

	public class Collision
	{
		public GameObject gameObject;
		public Transform transform { get { return gameObject.transform; } }
	}

	public struct RaycastHit
	{
		public Vector3 point;
		public Transform transform;
		public float distance;
	}

	[Flags]
	public enum CollisionFlags { None = 0, Sides = 1, Below = 4 }

	public class CharacterController : Collider
	{
		public Vector3 center;
		public float height = 2, radius = 0.5f;

		/// <summary>
		/// Moves by motion; the sideways part stops short of a box it would enter (Sides), and a move
		/// that does not rise counts as standing on the ground (Below).
		/// </summary>
		public CollisionFlags Move (Vector3 motion)
		{
			CollisionFlags flags = motion.y > 0 ? CollisionFlags.None : CollisionFlags.Below;
			Vector3 flat = new Vector3 (motion.x, 0, motion.z);
			RaycastHit hit;
			if (Physics.Cast (transform.position + center, flat, new Vector3 (radius, height / 2, radius), flat.magnitude, out hit))
			{
				flat = flat.normalized * Math.Max (0, hit.distance - 0.01f);
				flags |= CollisionFlags.Sides;
			}
			transform.position = transform.position + flat + new Vector3 (0, motion.y, 0);
			return flags;
		}
	}

	public static class Physics
	{
		public static bool Raycast (Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float maxDistance)
		{
			return Cast (origin, direction, Vector3.zero, maxDistance, out hitInfo);
		}

		public static bool CapsuleCast (Vector3 point1, Vector3 point2, float radius, Vector3 direction, out RaycastHit hitInfo)
		{
			Vector3 half = new Vector3 (Math.Abs (point1.x - point2.x) / 2 + radius, Math.Abs (point1.y - point2.y) / 2 + radius, Math.Abs (point1.z - point2.z) / 2 + radius);
			return Cast ((point1 + point2) * 0.5f, direction, half, float.PositiveInfinity, out hitInfo);
		}

		/// <summary>
		/// Sweeps a box of the given half extents from origin along direction; the nearest box collider
		/// it enters within maxDistance is the hit. Boxes that already hold the origin are passed over.
		/// </summary>
		internal static bool Cast (Vector3 origin, Vector3 direction, Vector3 half, float maxDistance, out RaycastHit hitInfo)
		{
			hitInfo = new RaycastHit ();
			Vector3 d = direction.normalized;
			bool found = false;
			foreach (BoxCollider box in Engine.Components<BoxCollider> ())
			{
				Vector3 c = box.transform.position + box.center;
				float enter = float.NegativeInfinity, exit = float.PositiveInfinity;
				for (int i = 0; i < 3; i++)
				{
					float lo = c[i] - box.size[i] / 2 - half[i], hi = c[i] + box.size[i] / 2 + half[i];
					if (d[i] == 0)
					{
						if (origin[i] < lo || origin[i] > hi)
							exit = -1;
						continue;
					}
					float t1 = (lo - origin[i]) / d[i], t2 = (hi - origin[i]) / d[i];
					enter = Math.Max (enter, Math.Min (t1, t2));
					exit = Math.Min (exit, Math.Max (t1, t2));
				}
				if (enter >= 0 && enter <= exit && enter <= maxDistance)
				{
					maxDistance = enter;
					found = true;
					hitInfo = new RaycastHit { point = origin + d * enter, transform = box.transform, distance = enter };
				}
			}
			return found;
		}
	}
}
