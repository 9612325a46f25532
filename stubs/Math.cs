// A stand-in for the Unity engine's math types: only what the scripts, the example and the tests
// use, with Unity's conventions (degrees, y up, Euler angles applied z, then x, then y).
using System;

namespace UnityEngine
{
	public struct Vector2
	{
		public float x;
		public float y;

		public Vector2 (float x, float y)
		{
			this.x = x;
			this.y = y;
		}
	}

	public struct Vector3
	{
		public float x;
		public float y;
		public float z;

		public Vector3 (float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public float magnitude { get { return (float)Math.Sqrt (x * x + y * y + z * z); } }

		public static Vector3 operator - (Vector3 a, Vector3 b)
		{
			return new Vector3 (a.x - b.x, a.y - b.y, a.z - b.z);
		}

		public override string ToString ()
		{
			return string.Format ("({0:0.##}, {1:0.##}, {2:0.##})", x, y, z);
		}
	}

	public struct Quaternion
	{
		public float x;
		public float y;
		public float z;
		public float w;

		public Quaternion (float x, float y, float z, float w)
		{
			this.x = x;
			this.y = y;
			this.z = z;
			this.w = w;
		}

		public static Quaternion identity { get { return new Quaternion (0, 0, 0, 1); } }

		public static Quaternion operator * (Quaternion a, Quaternion b)
		{
			return new Quaternion (
				a.w * b.x + a.x * b.w + a.y * b.z - a.z * b.y,
				a.w * b.y + a.y * b.w + a.z * b.x - a.x * b.z,
				a.w * b.z + a.z * b.w + a.x * b.y - a.y * b.x,
				a.w * b.w - a.x * b.x - a.y * b.y - a.z * b.z);
		}

		// Turns a point by this rotation.
		public static Vector3 operator * (Quaternion q, Vector3 v)
		{
			Quaternion r = q * new Quaternion (v.x, v.y, v.z, 0) * Inverse (q);
			return new Vector3 (r.x, r.y, r.z);
		}

		public static Quaternion Inverse (Quaternion q)
		{
			return new Quaternion (-q.x, -q.y, -q.z, q.w);
		}

		public static Quaternion Euler (float x, float y, float z)
		{
			return Axis (0, 1, 0, y) * Axis (1, 0, 0, x) * Axis (0, 0, 1, z);
		}

		public static Quaternion Euler (Vector3 euler)
		{
			return Euler (euler.x, euler.y, euler.z);
		}

		static Quaternion Axis (float ax, float ay, float az, float degrees)
		{
			double half = degrees * Mathf.Deg2Rad / 2;
			float s = (float)Math.Sin (half);
			return new Quaternion (ax * s, ay * s, az * s, (float)Math.Cos (half));
		}

		// The angle in degrees between two rotations.
		public static float Angle (Quaternion a, Quaternion b)
		{
			float dot = Math.Min (Math.Abs (a.x * b.x + a.y * b.y + a.z * b.z + a.w * b.w), 1f);
			return dot > 0.999999f ? 0f : (float)(Math.Acos (dot) * 2 * Mathf.Rad2Deg);
		}

		// Each angle in 0..360, read back from the rotation matrix.
		public Vector3 eulerAngles {
			get {
				double m12 = 2 * (y * z - x * w);
				double ex = Math.Asin (Math.Clamp (-m12, -1, 1));
				double ey, ez;
				if (Math.Abs (m12) < 0.999999) {
					ey = Math.Atan2 (2 * (x * z + y * w), 1 - 2 * (x * x + y * y));
					ez = Math.Atan2 (2 * (x * y + z * w), 1 - 2 * (x * x + z * z));
				} else {
					ey = Math.Atan2 (-2 * (x * z - y * w), 1 - 2 * (y * y + z * z));
					ez = 0;
				}
				return new Vector3 (Mathf.Repeat ((float)(ex * Mathf.Rad2Deg), 360), Mathf.Repeat ((float)(ey * Mathf.Rad2Deg), 360), Mathf.Repeat ((float)(ez * Mathf.Rad2Deg), 360));
			}
		}
	}

	public static class Mathf
	{
		public const float Deg2Rad = (float)(Math.PI / 180);
		public const float Rad2Deg = (float)(180 / Math.PI);

		public static float Abs (float f)
		{
			return Math.Abs (f);
		}

		// 1 for zero and above, as Unity gives it.
		public static float Sign (float f)
		{
			return f >= 0 ? 1f : -1f;
		}

		public static float Repeat (float t, float length)
		{
			float r = t - (float)Math.Floor (t / length) * length;
			// This stub gives 0 where rounding leaves r at length, unlike Unity, which clamps r to
			// 0..length and so can return length itself.
			return r >= length ? 0 : r;
		}

		// Lerps the short way round, t clamped to 0..1.
		public static float LerpAngle (float a, float b, float t)
		{
			float delta = Repeat (b - a, 360);
			if (delta > 180) {
				delta -= 360;
			}
			return a + delta * Math.Clamp (t, 0, 1);
		}
	}

	public struct Rect
	{
		public float x;
		public float y;
		public float width;
		public float height;

		public Rect (float x, float y, float width, float height)
		{
			this.x = x;
			this.y = y;
			this.width = width;
			this.height = height;
		}

		public static bool operator == (Rect a, Rect b)
		{
			return a.x == b.x && a.y == b.y && a.width == b.width && a.height == b.height;
		}

		public static bool operator != (Rect a, Rect b)
		{
			return !(a == b);
		}

		public override bool Equals (object o)
		{
			return o is Rect && this == (Rect)o;
		}

		public override int GetHashCode ()
		{
			return HashCode.Combine (x, y, width, height);
		}

		public override string ToString ()
		{
			return string.Format ("(x:{0:0.##}, y:{1:0.##}, width:{2:0.##}, height:{3:0.##})", x, y, width, height);
		}
	}

	// The movie player's background; the stand-in draws nothing.
	public struct Color
	{
		/// <summary>
		/// Unlike Unity's Color, this stub has no r, g, b or a; black is an empty value, where
		/// Unity's is (0, 0, 0, 1).
		/// </summary>
		public static Color black { get { return new Color (); } }
	}
}
