// A stand-in for Unity's engine (not Unity itself): vectors, rotations, matrices, colours and numbers.
using System;

namespace UnityEngine {

	public struct Vector2 {
		public float x, y;
		public Vector2 (float x, float y) { this.x = x; this.y = y; }
		public static Vector2 operator *(Vector2 a, float d) { return new Vector2(a.x * d, a.y * d); }
		public static implicit operator Vector3(Vector2 v) { return new Vector3(v.x, v.y, 0); }
		public static implicit operator Vector2(Vector3 v) { return new Vector2(v.x, v.y); }
	}

	public struct Vector3 {
		public float x, y, z;
		public static readonly Vector3 zero = new Vector3(0, 0, 0), up = new Vector3(0, 1, 0),
			right = new Vector3(1, 0, 0), forward = new Vector3(0, 0, 1);

		public Vector3 (float x, float y, float z) { this.x = x; this.y = y; this.z = z; }

		public static Vector3 operator +(Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
		public static Vector3 operator -(Vector3 a, Vector3 b) { return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z); }
		public static Vector3 operator *(Vector3 a, float d) { return new Vector3(a.x * d, a.y * d, a.z * d); }
		public static Vector3 operator *(float d, Vector3 a) { return a * d; }
		/// <summary>
		/// Compares exactly, where Unity's == treats vectors that differ by a tiny amount as equal.
		/// </summary>
		public static bool operator ==(Vector3 a, Vector3 b) { return a.x == b.x && a.y == b.y && a.z == b.z; }
		public static bool operator !=(Vector3 a, Vector3 b) { return !(a == b); }

		internal float magnitude { get { return (float)Math.Sqrt(Dot(this, this)); } }
		internal static float Dot(Vector3 a, Vector3 b) { return a.x * b.x + a.y * b.y + a.z * b.z; }
		internal static Vector3 Cross(Vector3 a, Vector3 b) {
			return new Vector3(a.y * b.z - a.z * b.y, a.z * b.x - a.x * b.z, a.x * b.y - a.y * b.x);
		}

		public static Vector3 Lerp(Vector3 a, Vector3 b, float t) { return a + (b - a) * Mathf.Clamp01(t); }

		// turns the direction of a towards b's and lerps the length
		public static Vector3 Slerp(Vector3 a, Vector3 b, float t) {
			t = Mathf.Clamp01(t);
			float la = a.magnitude, lb = b.magnitude;
			if (la == 0 || lb == 0) return Lerp(a, b, t);
			Vector3 from = a * (1 / la), to = b * (1 / lb);
			float cos = Math.Clamp(Dot(from, to), -1, 1);
			Vector3 side = to - from * cos;
			if (side.magnitude < 1e-6f) return from * Mathf.Lerp(la, lb, t);
			float angle = (float)Math.Acos(cos) * t;
			Vector3 dir = from * (float)Math.Cos(angle) + side * ((float)Math.Sin(angle) / side.magnitude);
			return dir * Mathf.Lerp(la, lb, t);
		}

		public override string ToString() { return "(" + x.ToString("F2") + ", " + y.ToString("F2") + ", " + z.ToString("F2") + ")"; }
	}

	public struct Quaternion {
		public float x, y, z, w;
		internal static readonly Quaternion identity = new Quaternion(0, 0, 0, 1);

		public Quaternion (float x, float y, float z, float w) { this.x = x; this.y = y; this.z = z; this.w = w; }

		internal static Quaternion AngleAxis(float angle, Vector3 axis) {
			double half = angle * Math.PI / 360;
			Vector3 v = axis * ((float)Math.Sin(half) / axis.magnitude);
			return new Quaternion(v.x, v.y, v.z, (float)Math.Cos(half));
		}

		public static Quaternion operator *(Quaternion a, Quaternion b) {
			return new Quaternion(a.w * b.x + a.x * b.w + a.y * b.z - a.z * b.y, a.w * b.y - a.x * b.z + a.y * b.w + a.z * b.x,
				a.w * b.z + a.x * b.y - a.y * b.x + a.z * b.w, a.w * b.w - a.x * b.x - a.y * b.y - a.z * b.z);
		}

		public static Vector3 operator *(Quaternion q, Vector3 v) {
			Vector3 u = new Vector3(q.x, q.y, q.z);
			Vector3 t = 2 * Vector3.Cross(u, v);
			return v + q.w * t + Vector3.Cross(u, t);
		}

		public static Quaternion Lerp(Quaternion a, Quaternion b, float t) {
			t = Mathf.Clamp01(t);
			if (a.x * b.x + a.y * b.y + a.z * b.z + a.w * b.w < 0) b = new Quaternion(-b.x, -b.y, -b.z, -b.w);
			Quaternion q = new Quaternion(a.x + (b.x - a.x) * t, a.y + (b.y - a.y) * t, a.z + (b.z - a.z) * t, a.w + (b.w - a.w) * t);
			float n = (float)Math.Sqrt(q.x * q.x + q.y * q.y + q.z * q.z + q.w * q.w);
			return new Quaternion(q.x / n, q.y / n, q.z / n, q.w / n);
		}
	}

	// element (row, column) is at index row + column * 4
	public struct Matrix4x4 {
		/// <summary>
		/// Copies of a matrix share this array once an element is set, whereas Unity's Matrix4x4
		/// keeps its sixteen values inline, so each of its copies is separate.
		/// </summary>
		float[] m;

		public float this[int index] {
			get { return m == null ? 0 : m[index]; }
			set { if (m == null) m = new float[16]; m[index] = value; }
		}

		public static Matrix4x4 Ortho(float left, float right, float bottom, float top, float zNear, float zFar) {
			Matrix4x4 r = new Matrix4x4();
			r[0] = 2 / (right - left);
			r[5] = 2 / (top - bottom);
			r[10] = -2 / (zFar - zNear);
			r[12] = -(right + left) / (right - left);
			r[13] = -(top + bottom) / (top - bottom);
			r[14] = -(zFar + zNear) / (zFar - zNear);
			r[15] = 1;
			return r;
		}

		public static Matrix4x4 Perspective(float fov, float aspect, float zNear, float zFar) {
			Matrix4x4 r = new Matrix4x4();
			float f = 1 / (float)Math.Tan(fov * Math.PI / 360);
			r[0] = f / aspect;
			r[5] = f;
			r[10] = -(zFar + zNear) / (zFar - zNear);
			r[11] = -1;
			r[14] = -2 * zFar * zNear / (zFar - zNear);
			return r;
		}

		internal float Row(int row, Vector3 v) { return this[row] * v.x + this[row + 4] * v.y + this[row + 8] * v.z + this[row + 12]; }
	}

	public static class Mathf {
		public static float Abs(float f) { return Math.Abs(f); }
		internal static float Clamp01(float t) { return Math.Clamp(t, 0, 1); }
		public static float Lerp(float a, float b, float t) { return a + (b - a) * Clamp01(t); }
		public static float Repeat(float t, float length) { return t - (float)Math.Floor(t / length) * length; }

		// a critically damped spring towards target, reaching it in about smoothTime, over Time.deltaTime
		public static float SmoothDamp(float current, float target, ref float currentVelocity, float smoothTime) {
			// Unlike Unity, which approximates the decay with a polynomial, has a maximum speed
			// and stops at the target rather than passing it, this uses the exact exponential,
			// with no speed cap and no overshoot check.
			float omega = 2 / Math.Max(0.0001f, smoothTime), dt = Time.deltaTime;
			float offset = current - target, decay = (float)Math.Exp(-omega * dt);
			float j = (currentVelocity + omega * offset) * dt;
			currentVelocity = (currentVelocity - omega * j) * decay;
			return target + (offset + j) * decay;
		}
	}

	public struct Color {
		public float r, g, b, a;
		public static readonly Color white = new Color(1, 1, 1, 1), grey = new Color(0.5f, 0.5f, 0.5f, 1),
			red = new Color(1, 0, 0, 1), yellow = new Color(1, 1, 0, 1);

		public Color (float r, float g, float b, float a) { this.r = r; this.g = g; this.b = b; this.a = a; }

		public static Color Lerp(Color a, Color b, float t) {
			t = Mathf.Clamp01(t);
			return new Color(a.r + (b.r - a.r) * t, a.g + (b.g - a.g) * t, a.b + (b.b - a.b) * t, a.a + (b.a - a.a) * t);
		}
	}

	public struct Rect {
		public float x, y, width, height;
		public Rect (float x, float y, float width, float height) { this.x = x; this.y = y; this.width = width; this.height = height; }
	}

	public static class Random {
		static System.Random random = new System.Random();
		/// <summary>
		/// NextDouble never returns 1, while Unity's Random.value can.
		/// </summary>
		public static float value { get { return (float)random.NextDouble(); } }
		public static int Range(int min, int max) { return random.Next(min, max); }
	}
}
