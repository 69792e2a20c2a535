// A plain stand-in for Unity's vector, rotation and math types, not the engine. A Quaternion holds
// Euler angles in degrees, applied z, x, y as in Unity.
using System;
using System.Globalization;

namespace UnityEngine
{
	public struct Vector3
	{
		public float x, y, z;
		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
		public static Vector3 zero { get { return new Vector3(0, 0, 0); } }
		public static Vector3 one { get { return new Vector3(1, 1, 1); } }
		public static Vector3 up { get { return new Vector3(0, 1, 0); } }
		public static Vector3 forward { get { return new Vector3(0, 0, 1); } }
		/// <summary>
		/// Any index other than 0 or 1 gives z here, whereas Unity's indexer throws for an index
		/// outside 0 to 2.
		/// </summary>
		public float this[int i] { get { return i == 0 ? x : i == 1 ? y : z; } }
		public float sqrMagnitude { get { return x * x + y * y + z * z; } }

		public void Normalize()
		{
			float length = (float)Math.Sqrt(sqrMagnitude);
			this = length > 1e-5f ? this * (1 / length) : zero;
		}

		public static Vector3 operator +(Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
		public static Vector3 operator -(Vector3 a, Vector3 b) { return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z); }
		public static Vector3 operator *(Vector3 a, float d) { return new Vector3(a.x * d, a.y * d, a.z * d); }
		public static implicit operator Vector3(Vector2 v) { return new Vector3(v.x, v.y, 0); }
		public override string ToString() { return string.Format(CultureInfo.InvariantCulture, "({0:0.##}, {1:0.##}, {2:0.##})", x, y, z); }
	}

	public struct Vector2
	{
		public float x, y;
		public Vector2(float x, float y) { this.x = x; this.y = y; }
		/// <summary>
		/// Prints three numbers, the last one 0, whereas Unity's Vector2 prints two.
		/// </summary>
		public override string ToString() { return ((Vector3)this).ToString(); }
	}

	public struct Quaternion
	{
		Vector3 angles;

		/// <summary>The angles, each in 0 to 360.</summary>
		public Vector3 eulerAngles { get { return new Vector3(Mathf.Repeat(angles.x, 360), Mathf.Repeat(angles.y, 360), Mathf.Repeat(angles.z, 360)); } }

		public static Quaternion Euler(float x, float y, float z) { return Euler(new Vector3(x, y, z)); }
		public static Quaternion Euler(Vector3 euler) { Quaternion q; q.angles = euler; return q; }

		/// <summary>Turns each angle the short way, t clamped to 0..1.</summary>
		public static Quaternion Slerp(Quaternion a, Quaternion b, float t)
		{
			// Each Euler angle is eased on its own, unlike Unity's Slerp, which works on the whole
			// rotation; the results can differ when more than one angle changes.
			return Euler(Mathf.LerpAngle(a.angles.x, b.angles.x, t), Mathf.LerpAngle(a.angles.y, b.angles.y, t), Mathf.LerpAngle(a.angles.z, b.angles.z, t));
		}

		public static Vector3 operator *(Quaternion q, Vector3 v)
		{
			double z = q.angles.z * Math.PI / 180, x = q.angles.x * Math.PI / 180, y = q.angles.y * Math.PI / 180;
			double ax = v.x * Math.Cos(z) - v.y * Math.Sin(z), ay = v.x * Math.Sin(z) + v.y * Math.Cos(z);
			double by = ay * Math.Cos(x) - v.z * Math.Sin(x), bz = ay * Math.Sin(x) + v.z * Math.Cos(x);
			return new Vector3((float)(ax * Math.Cos(y) + bz * Math.Sin(y)), (float)by, (float)(-ax * Math.Sin(y) + bz * Math.Cos(y)));
		}

		public override string ToString() { return eulerAngles.ToString(); }
	}

	public static class Mathf
	{
		public const float Rad2Deg = (float)(180 / Math.PI);
		static float Clamp01(float t) { return t < 0 ? 0 : t > 1 ? 1 : t; }
		internal static float Repeat(float t, float length) { return t - (float)Math.Floor(t / length) * length; }
		public static float Lerp(float a, float b, float t) { return a + (b - a) * Clamp01(t); }

		public static float LerpAngle(float a, float b, float t)
		{
			float delta = Repeat(b - a, 360);
			return a + (delta > 180 ? delta - 360 : delta) * Clamp01(t);
		}
	}
}
