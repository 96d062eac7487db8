/*
 * Stand-in for the Unity engine, not Unity itself: the vector and angle types the scripts use.
 * A Quaternion here holds a turn about z alone, all a 2D game needs.
 */
using System;

namespace UnityEngine
{
	public struct Vector2
	{
		public float x, y;

		public Vector2(float x, float y)
		{
			this.x = x;
			this.y = y;
		}

		public void Normalize()
		{
			float length = (float)Math.Sqrt(x * x + y * y);
			x = length > 1e-5f ? x / length : 0;
			y = length > 1e-5f ? y / length : 0;
		}

		public static Vector2 operator -(Vector2 a, Vector2 b) { return new Vector2(a.x - b.x, a.y - b.y); }

		public static implicit operator Vector2(Vector3 v) { return new Vector2(v.x, v.y); }

		public static implicit operator Vector3(Vector2 v) { return new Vector3(v.x, v.y, 0); }
	}

	public struct Vector3
	{
		public float x, y, z;

		public Vector3(float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}
	}

	public struct Quaternion
	{
		internal float angle;

		public static Quaternion Euler(float x, float y, float z) { return new Quaternion { angle = z }; }

		/// <summary>
		/// Turns from a toward b along the shorter way; t is clamped to 0..1.
		/// </summary>
		public static Quaternion Slerp(Quaternion a, Quaternion b, float t)
		{
			float turn = ((b.angle - a.angle) % 360 + 540) % 360 - 180;
			return new Quaternion { angle = a.angle + turn * Math.Max(0, Math.Min(1, t)) };
		}
	}

	public static class Mathf
	{
		public const float Deg2Rad = (float)(Math.PI / 180);
		public const float Rad2Deg = (float)(180 / Math.PI);

		public static float Atan2(float y, float x) { return (float)Math.Atan2(y, x); }

		public static float Cos(float f) { return (float)Math.Cos(f); }

		public static float Sin(float f) { return (float)Math.Sin(f); }
	}
}
