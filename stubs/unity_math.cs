// Stand-in for the Unity engine (not Unity itself): the value types and maths that the scripts in
// src/ use, with what the example needs to compute and print them.
using System;
using System.Globalization;

namespace UnityEngine {

	public struct Vector3 {
		public float x;
		public float y;
		public float z;

		public Vector3(float x, float y, float z) {
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 zero {
			get { return new Vector3(0, 0, 0); }
		}

		public float magnitude {
			get { return MathF.Sqrt(x * x + y * y + z * z); }
		}

		public static Vector3 operator -(Vector3 a, Vector3 b) {
			return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
		}

		public override string ToString() {
			return string.Format(CultureInfo.InvariantCulture, "({0:F2}, {1:F2}, {2:F2})", x, y, z);
		}
	}

	public struct Quaternion {
		public float x;
		public float y;
		public float z;
		public float w;

		public Quaternion(float x, float y, float z, float w) {
			this.x = x;
			this.y = y;
			this.z = z;
			this.w = w;
		}

		public static Quaternion identity {
			get { return new Quaternion(0, 0, 0, 1); }
		}

		/// <summary>
		/// Degrees; as in Unity the rotation turns about z, then x, then y.
		/// </summary>
		public static Quaternion Euler(float x, float y, float z) {
			return axis(0, 1, 0, y) * axis(1, 0, 0, x) * axis(0, 0, 1, z);
		}

		static Quaternion axis(float ax, float ay, float az, float degrees) {
			float half = degrees * Mathf.Deg2Rad / 2;
			float s = MathF.Sin(half);
			return new Quaternion(ax * s, ay * s, az * s, MathF.Cos(half));
		}

		/// <summary>
		/// Angles in degrees, each in 0 to 360, that Euler turns back into this rotation.
		/// </summary>
		public Vector3 eulerAngles {
			get {
				Vector3 forward = this * new Vector3(0, 0, 1);
				Vector3 right = this * new Vector3(1, 0, 0);
				Vector3 up = this * new Vector3(0, 1, 0);
				float pitch = MathF.Asin(Math.Clamp(-forward.y, -1, 1));
				float yaw = MathF.Atan2(forward.x, forward.z);
				float roll = MathF.Atan2(right.y, up.y);
				return new Vector3(degrees(pitch), degrees(yaw), degrees(roll));
			}
		}

		static float degrees(float radians) {
			// Rounds to three decimals, which Unity's eulerAngles does not.
			float d = MathF.Round(radians * Mathf.Rad2Deg, 3);
			// Adding 0 turns -0 into 0.
			return d < 0 ? d + 360 : d + 0;
		}

		public static Quaternion operator *(Quaternion a, Quaternion b) {
			return new Quaternion(
				a.w * b.x + a.x * b.w + a.y * b.z - a.z * b.y,
				a.w * b.y - a.x * b.z + a.y * b.w + a.z * b.x,
				a.w * b.z + a.x * b.y - a.y * b.x + a.z * b.w,
				a.w * b.w - a.x * b.x - a.y * b.y - a.z * b.z);
		}

		public static Vector3 operator *(Quaternion q, Vector3 v) {
			Quaternion turned = q * new Quaternion(v.x, v.y, v.z, 0) * new Quaternion(-q.x, -q.y, -q.z, q.w);
			return new Vector3(turned.x, turned.y, turned.z);
		}
	}

	public struct Color {
		public float r;
		public float g;
		public float b;
		public float a;

		public Color(float r, float g, float b, float a) {
			this.r = r;
			this.g = g;
			this.b = b;
			this.a = a;
		}

		public Color(float r, float g, float b) : this(r, g, b, 1) {
		}

		public static Color white {
			get { return new Color(1, 1, 1); }
		}

		public static Color black {
			get { return new Color(0, 0, 0); }
		}

		public override string ToString() {
			return string.Format(CultureInfo.InvariantCulture, "RGBA({0:F3}, {1:F3}, {2:F3}, {3:F3})", r, g, b, a);
		}
	}

	public struct Rect {
		public float x;
		public float y;
		public float width;
		public float height;

		public Rect(float x, float y, float width, float height) {
			this.x = x;
			this.y = y;
			this.width = width;
			this.height = height;
		}

		public bool Contains(Vector3 point) {
			return point.x >= x && point.x < x + width && point.y >= y && point.y < y + height;
		}

		public override string ToString() {
			return string.Format(CultureInfo.InvariantCulture, "(x:{0}, y:{1}, width:{2}, height:{3})", x, y, width, height);
		}
	}

	public static class Mathf {
		public const float Deg2Rad = MathF.PI / 180;
		public const float Rad2Deg = 180 / MathF.PI;

		public static float Clamp(float value, float min, float max) {
			// Math.Clamp throws ArgumentException when min exceeds max; Unity's Mathf.Clamp does
			// not throw.
			return Math.Clamp(value, min, max);
		}

		public static float Floor(float f) {
			return MathF.Floor(f);
		}
	}

	public static class Random {
		static System.Random source = new System.Random();

		public static void InitState(int seed) {
			source = new System.Random(seed);
		}

		public static float value {
			// NextDouble never returns 1, while Unity's Random.value can return 1.
			get { return (float)source.NextDouble(); }
		}

		/// <summary>The maximum is excluded.</summary>
		public static int Range(int min, int max) {
			return source.Next(min, max);
		}
	}
}
