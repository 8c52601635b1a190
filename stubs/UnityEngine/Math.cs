// Stand-in for the Unity engine (not Unity): the vector and rotation math that the scripts use.
using System;

namespace UnityEngine
{
	/// <summary>
	/// Unlike Unity's Vector3, this stub has no == or != operators, no normalized and no public Dot
	/// or Cross; Cross is private and serves only the rotation below.
	/// </summary>
	public struct Vector3
	{
		public float x, y, z;

		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }

		public static Vector3 up => new Vector3(0, 1, 0);
		public static Vector3 right => new Vector3(1, 0, 0);
		public static Vector3 forward => new Vector3(0, 0, 1);
		public float magnitude => (float)Math.Sqrt(x * x + y * y + z * z);

		public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
		public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
		public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);
		public static Vector3 operator *(float d, Vector3 a) => a * d;
		public static float Distance(Vector3 a, Vector3 b) => (a - b).magnitude;
		static Vector3 Cross(Vector3 a, Vector3 b) => new Vector3(a.y * b.z - a.z * b.y, a.z * b.x - a.x * b.z, a.x * b.y - a.y * b.x);

		public static Vector3 operator *(Quaternion q, Vector3 v)
		{
			var u = new Vector3(q.x, q.y, q.z);
			var t = 2 * Cross(u, v);
			return v + q.w * t + Cross(u, t);
		}
	}

	/// <summary>
	/// Unlike Unity's Quaternion, this stub defines no == or != operators, so two rotations here
	/// cannot be compared with ==.
	/// </summary>
	public struct Quaternion
	{
		public float x, y, z, w;

		public Quaternion(float x, float y, float z, float w) { this.x = x; this.y = y; this.z = z; this.w = w; }

		public static Quaternion identity => new Quaternion(0, 0, 0, 1);

		public static Quaternion operator *(Quaternion a, Quaternion b) => new Quaternion(
			a.w * b.x + a.x * b.w + a.y * b.z - a.z * b.y,
			a.w * b.y - a.x * b.z + a.y * b.w + a.z * b.x,
			a.w * b.z + a.x * b.y - a.y * b.x + a.z * b.w,
			a.w * b.w - a.x * b.x - a.y * b.y - a.z * b.z);

		public static Quaternion Inverse(Quaternion q) => new Quaternion(-q.x, -q.y, -q.z, q.w);

		public static Quaternion AngleAxis(float angle, Vector3 axis)
		{
			float half = angle * Mathf.Deg2Rad / 2, s = (float)Math.Sin(half) / axis.magnitude;
			return new Quaternion(axis.x * s, axis.y * s, axis.z * s, (float)Math.Cos(half));
		}

		// Unity's order: z, then x, then y.
		public static Quaternion Euler(float x, float y, float z) =>
			AngleAxis(y, Vector3.up) * AngleAxis(x, Vector3.right) * AngleAxis(z, Vector3.forward);

		public static Quaternion LookRotation(Vector3 forward) => Euler(
			-(float)Math.Atan2(forward.y, Math.Sqrt(forward.x * forward.x + forward.z * forward.z)) * Mathf.Rad2Deg,
			(float)Math.Atan2(forward.x, forward.z) * Mathf.Rad2Deg, 0);

		public static Quaternion Slerp(Quaternion a, Quaternion b, float t)
		{
			t = Math.Clamp(t, 0, 1);
			float dot = a.x * b.x + a.y * b.y + a.z * b.z + a.w * b.w, sign = dot < 0 ? -1 : 1;
			double angle = Math.Acos(Math.Min(1, dot * sign));
			double wa = 1 - t, wb = t * sign;
			if (angle > 1e-4)
			{
				wa = Math.Sin((1 - t) * angle) / Math.Sin(angle);
				wb = Math.Sin(t * angle) / Math.Sin(angle) * sign;
			}
			return new Quaternion((float)(wa * a.x + wb * b.x), (float)(wa * a.y + wb * b.y), (float)(wa * a.z + wb * b.z), (float)(wa * a.w + wb * b.w));
		}

		// Each angle in degrees, from 0 up to 360.
		public Vector3 eulerAngles => new Vector3(
			Degrees(Math.Asin(Math.Clamp(2 * (w * x - y * z), -1, 1))),
			Degrees(Math.Atan2(2 * (x * z + w * y), 1 - 2 * (x * x + y * y))),
			Degrees(Math.Atan2(2 * (x * y + w * z), 1 - 2 * (x * x + z * z))));

		static float Degrees(double radians) => (float)((radians * Mathf.Rad2Deg % 360 + 360) % 360);
	}

	public static class Mathf
	{
		public const float Deg2Rad = (float)(Math.PI / 180);
		public const float Rad2Deg = (float)(180 / Math.PI);
	}

	public static class Random
	{
		/// <summary>
		/// Unlike Unity's Random, this generator cannot be seeded, since the stub has no InitState.
		/// </summary>
		static readonly System.Random random = new System.Random();

		// max is excluded.
		public static int Range(int min, int max) => random.Next(min, max);

		public static Vector3 insideUnitSphere
		{
			get
			{
				Vector3 v;
				do v = new Vector3((float)random.NextDouble() * 2 - 1, (float)random.NextDouble() * 2 - 1, (float)random.NextDouble() * 2 - 1);
				while (v.magnitude > 1);
				return v;
			}
		}
	}
}
