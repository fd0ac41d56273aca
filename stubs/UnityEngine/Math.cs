// Plain stand-in for the game engine: vectors, rotations, rects and the math helpers the scripts call.
using System;
using System.Globalization;

namespace UnityEngine
{
	public struct Vector2
	{
		public float x, y;
		public Vector2 (float x, float y) { this.x = x; this.y = y; }
	}

	public struct Vector3
	{
		public float x, y, z;
		public Vector3 (float x, float y, float z) { this.x = x; this.y = y; this.z = z; }

		public static Vector3 zero { get { return new Vector3 (0, 0, 0); } }
		public static Vector3 up { get { return new Vector3 (0, 1, 0); } }
		public float magnitude { get { return (float)Math.Sqrt (x * x + y * y + z * z); } }
		public Vector3 normalized { get { float m = magnitude; return m > 1e-5f ? this * (1 / m) : zero; } }
		internal float this[int i] { get { return i == 0 ? x : i == 1 ? y : z; } }

		public static Vector3 operator + (Vector3 a, Vector3 b) { return new Vector3 (a.x + b.x, a.y + b.y, a.z + b.z); }
		public static Vector3 operator - (Vector3 a, Vector3 b) { return new Vector3 (a.x - b.x, a.y - b.y, a.z - b.z); }
		public static Vector3 operator - (Vector3 a) { return new Vector3 (-a.x, -a.y, -a.z); }
		public static Vector3 operator * (Vector3 a, float d) { return new Vector3 (a.x * d, a.y * d, a.z * d); }
		public static Vector3 operator * (float d, Vector3 a) { return a * d; }
		/// <summary>
		/// Unlike Unity, whose == treats nearly equal vectors as equal, this compares exactly.
		/// </summary>
		public static bool operator == (Vector3 a, Vector3 b) { return a.x == b.x && a.y == b.y && a.z == b.z; }
		public static bool operator != (Vector3 a, Vector3 b) { return !(a == b); }

		public static float Distance (Vector3 a, Vector3 b) { return (a - b).magnitude; }

		/// <summary>
		/// Turns a toward b by the fraction t of the angle between them, the length going from a's to b's.
		/// </summary>
		public static Vector3 Slerp (Vector3 a, Vector3 b, float t)
		{
			// Unlike Unity's Vector3.Slerp, t is not clamped, so t = 2 turns a past b and keeps
			// stretching the length.
			float ma = a.magnitude, mb = b.magnitude;
			double angle = ma * mb == 0 ? 0 : Math.Acos (Mathf.Clamp ((a.x * b.x + a.y * b.y + a.z * b.z) / (ma * mb), -1, 1));
			if (angle < 1e-4 || angle > Math.PI - 1e-4)
				return a + (b - a) * t;
			float s = (float)Math.Sin (angle);
			Vector3 direction = a * ((float)Math.Sin ((1 - t) * angle) / s / ma) + b * ((float)Math.Sin (t * angle) / s / mb);
			return direction * (ma + (mb - ma) * t);
		}

		/// <summary>
		/// This keeps up to two decimals and drops trailing zeros, where Unity prints a fixed
		/// number of decimals.
		/// </summary>
		public override string ToString () { return string.Format (CultureInfo.InvariantCulture, "({0:0.##}, {1:0.##}, {2:0.##})", x, y, z); }
	}

	public struct Quaternion
	{
		public float x, y, z, w;
		public Quaternion (float x, float y, float z, float w) { this.x = x; this.y = y; this.z = z; this.w = w; }

		public static Quaternion identity { get { return new Quaternion (0, 0, 0, 1); } }

		static Quaternion Axis (float degrees, float ax, float ay, float az)
		{
			float s = (float)Math.Sin (degrees * Math.PI / 360);
			return new Quaternion (ax * s, ay * s, az * s, (float)Math.Cos (degrees * Math.PI / 360));
		}

		/// <summary>
		/// Degrees about z, then x, then y.
		/// </summary>
		public static Quaternion Euler (float x, float y, float z) { return Axis (y, 0, 1, 0) * Axis (x, 1, 0, 0) * Axis (z, 0, 0, 1); }

		/// <summary>
		/// Faces forward with the world's up kept up.
		/// </summary>
		public static Quaternion LookRotation (Vector3 forward)
		{
			Vector3 f = forward.normalized;
			return Euler ((float)(-Math.Asin (f.y) * 180 / Math.PI), (float)(Math.Atan2 (f.x, f.z) * 180 / Math.PI), 0);
		}

		internal Quaternion Inverse () { return new Quaternion (-x, -y, -z, w); }

		public static Quaternion operator * (Quaternion a, Quaternion b)
		{
			return new Quaternion (a.w * b.x + a.x * b.w + a.y * b.z - a.z * b.y,
				a.w * b.y - a.x * b.z + a.y * b.w + a.z * b.x,
				a.w * b.z + a.x * b.y - a.y * b.x + a.z * b.w,
				a.w * b.w - a.x * b.x - a.y * b.y - a.z * b.z);
		}

		public static Vector3 operator * (Quaternion q, Vector3 v)
		{
			Quaternion r = q * new Quaternion (v.x, v.y, v.z, 0) * q.Inverse ();
			return new Vector3 (r.x, r.y, r.z);
		}

		/// <summary>
		/// The same rounding applies here, with up to three decimals.
		/// </summary>
		public override string ToString () { return string.Format (CultureInfo.InvariantCulture, "({0:0.###}, {1:0.###}, {2:0.###}, {3:0.###})", x, y, z, w); }
	}

	public static class Mathf
	{
		public static float Clamp (float value, float min, float max) { return value < min ? min : value > max ? max : value; }
		public static float Abs (float f) { return Math.Abs (f); }
	}

	public struct Rect
	{
		public float x, y, width, height;
		public Rect (float x, float y, float width, float height) { this.x = x; this.y = y; this.width = width; this.height = height; }

		public bool Contains (Vector2 point) { return point.x >= x && point.x < x + width && point.y >= y && point.y < y + height; }
		public bool Contains (Vector3 point) { return Contains (new Vector2 (point.x, point.y)); }

		public override string ToString () { return string.Format (CultureInfo.InvariantCulture, "({0:0.##},{1:0.##},{2:0.##},{3:0.##})", x, y, width, height); }
	}
}
