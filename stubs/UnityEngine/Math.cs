// Stand-in for the Unity engine: the vector, matrix, colour and rectangle types that the scripts in
// src/ use, with the real arithmetic. Not the engine; it only lets the scripts run.
using System;

namespace UnityEngine
{
	public struct Vector2
	{
		public float x, y;
		public Vector2(float x, float y) { this.x = x; this.y = y; }
		public static Vector2 zero { get { return new Vector2(0, 0); } }
		public static Vector2 one { get { return new Vector2(1, 1); } }
		public static Vector2 up { get { return new Vector2(0, 1); } }
		public float sqrMagnitude { get { return x * x + y * y; } }
		public void Normalize() { var length = (float)Math.Sqrt(sqrMagnitude); if (length > 0) { x /= length; y /= length; } }
		public static Vector2 operator -(Vector2 v) { return new Vector2(-v.x, -v.y); }
		public static Vector2 operator *(Vector2 v, float f) { return new Vector2(v.x * f, v.y * f); }
		public static implicit operator Vector3(Vector2 v) { return new Vector3(v.x, v.y, 0); }
		public static implicit operator Vector2(Vector3 v) { return new Vector2(v.x, v.y); }
	}

	public struct Vector3
	{
		public float x, y, z;
		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
		public static Vector3 zero { get { return new Vector3(0, 0, 0); } }
		public static Vector3 one { get { return new Vector3(1, 1, 1); } }
		public static Vector3 up { get { return new Vector3(0, 1, 0); } }
		public static float Dot(Vector3 a, Vector3 b) { return a.x * b.x + a.y * b.y + a.z * b.z; }
		public void Normalize() { var length = (float)Math.Sqrt(Dot(this, this)); if (length > 0) { x /= length; y /= length; z /= length; } }
		public static Vector3 operator +(Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
		public static Vector3 operator -(Vector3 a, Vector3 b) { return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z); }
		public static Vector3 operator -(Vector3 v) { return new Vector3(-v.x, -v.y, -v.z); }
		public static Vector3 operator *(Vector3 v, float f) { return new Vector3(v.x * f, v.y * f, v.z * f); }
		/// <summary>
		/// Prints up to two decimals with trailing zeros dropped, as (1.5, 0, 0); Unity prints a
		/// fixed number of decimals.
		/// </summary>
		public override string ToString() { return FormattableString.Invariant($"({x:0.##}, {y:0.##}, {z:0.##})"); }
	}

	public struct Vector4
	{
		public float x, y, z, w;
		public Vector4(float x, float y, float z, float w) { this.x = x; this.y = y; this.z = z; this.w = w; }
		public static float Dot(Vector4 a, Vector4 b) { return a.x * b.x + a.y * b.y + a.z * b.z + a.w * b.w; }
		public static Vector4 operator *(Vector4 v, float f) { return new Vector4(v.x * f, v.y * f, v.z * f, v.w * f); }
		public static implicit operator Vector4(Vector3 v) { return new Vector4(v.x, v.y, v.z, 0); }
	}

	public struct Quaternion
	{
		public float x, y, z, w;
		public static Quaternion identity { get { return new Quaternion { w = 1 }; } }
	}

	/// <summary>A 4 × 4 matrix stored by columns: element (row, column) is [row + 4 × column].</summary>
	public struct Matrix4x4
	{
		/// <summary>
		/// The array is shared when the struct is copied, so writing to a copy changes the original
		/// unless Copy is used; Unity's matrix copies its values. A default Matrix4x4 here throws
		/// on indexing, where Unity's is all zeros.
		/// </summary>
		float[] m;

		public float this[int index] { get { return m[index]; } set { m[index] = value; } }
		public float this[int row, int column] { get { return m[row + 4 * column]; } set { m[row + 4 * column] = value; } }

		public static Matrix4x4 identity
		{
			get { var r = new Matrix4x4 { m = new float[16] }; r[0] = r[5] = r[10] = r[15] = 1; return r; }
		}

		internal Matrix4x4 Copy() { return new Matrix4x4 { m = (float[])m.Clone() }; }

		public Matrix4x4 inverse
		{
			get
			{
				// Gauss-Jordan elimination with partial pivoting on a copy beside the identity.
				var a = Copy();
				var r = identity;
				for (int c = 0; c < 4; c++)
				{
					int p = c;
					for (int i = c + 1; i < 4; i++) if (Math.Abs(a[i, c]) > Math.Abs(a[p, c])) p = i;
					for (int j = 0; j < 4; j++)
					{
						float t = a[c, j]; a[c, j] = a[p, j]; a[p, j] = t;
						t = r[c, j]; r[c, j] = r[p, j]; r[p, j] = t;
					}
					float d = a[c, c];
					for (int j = 0; j < 4; j++) { a[c, j] /= d; r[c, j] /= d; }
					for (int i = 0; i < 4; i++)
					{
						if (i == c) continue;
						float f = a[i, c];
						for (int j = 0; j < 4; j++) { a[i, j] -= f * a[c, j]; r[i, j] -= f * r[c, j]; }
					}
				}
				return r;
			}
		}

		public static Matrix4x4 operator *(Matrix4x4 a, Matrix4x4 b)
		{
			var r = identity;
			for (int i = 0; i < 4; i++)
				for (int j = 0; j < 4; j++)
					r[i, j] = a[i, 0] * b[0, j] + a[i, 1] * b[1, j] + a[i, 2] * b[2, j] + a[i, 3] * b[3, j];
			return r;
		}

		public static Vector4 operator *(Matrix4x4 a, Vector4 v)
		{
			Func<int, float> row = i => a[i, 0] * v.x + a[i, 1] * v.y + a[i, 2] * v.z + a[i, 3] * v.w;
			return new Vector4(row(0), row(1), row(2), row(3));
		}

		public Vector3 MultiplyPoint(Vector3 p)
		{
			var r = this * new Vector4(p.x, p.y, p.z, 1);
			return new Vector3(r.x / r.w, r.y / r.w, r.z / r.w);
		}

		public Vector3 MultiplyVector(Vector3 v)
		{
			var r = this * new Vector4(v.x, v.y, v.z, 0);
			return new Vector3(r.x, r.y, r.z);
		}
	}

	public struct Color
	{
		public float r, g, b, a;
		public Color(float r, float g, float b, float a) { this.r = r; this.g = g; this.b = b; this.a = a; }
		public static Color gray { get { return new Color(0.5f, 0.5f, 0.5f, 1); } }
		public static Color white { get { return new Color(1, 1, 1, 1); } }
		public static Color red { get { return new Color(1, 0, 0, 1); } }
		public static Color blue { get { return new Color(0, 0, 1, 1); } }
		public static Color Lerp(Color from, Color to, float t)
		{
			t = Mathf.Clamp01(t);
			return new Color(from.r + (to.r - from.r) * t, from.g + (to.g - from.g) * t, from.b + (to.b - from.b) * t, from.a + (to.a - from.a) * t);
		}
		/// <summary>
		/// Prints as (1, 0, 0, 1), where Unity adds an RGBA prefix and fixed decimals.
		/// </summary>
		public override string ToString() { return FormattableString.Invariant($"({r:0.##}, {g:0.##}, {b:0.##}, {a:0.##})"); }
	}

	public struct Rect
	{
		public float x, y, width, height;
		public Rect(float x, float y, float width, float height) { this.x = x; this.y = y; this.width = width; this.height = height; }
	}

	public struct Bounds
	{
		public Vector3 center, extents;
	}

	public static class Mathf
	{
		/// <summary>
		/// Here % keeps the sign of t, so PingPong(−0.5, 1) gives −0.5; Unity first wraps t into 0
		/// to 2 × length and gives 0.5.
		/// </summary>
		public static float PingPong(float t, float length) { t %= 2 * length; return length - Math.Abs(t - length); }
		public static float Clamp01(float value) { return Math.Max(0, Math.Min(1, value)); }
		public static float Sign(float f) { return f >= 0 ? 1 : -1; }
	}
}
