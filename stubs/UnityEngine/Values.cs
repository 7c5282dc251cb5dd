// A stand-in for the Unity engine, not Unity: the value types and maths that the game's scripts call.
namespace UnityEngine {

	public struct Vector2 {
		public float x, y;

		public Vector2 (float x, float y) {
			this.x = x;
			this.y = y;
		}

		public static implicit operator Vector3 (Vector2 v) {
			return new Vector3(v.x, v.y, 0);
		}
	}

	public struct Vector3 {
		public float x, y, z;

		public Vector3 (float x, float y, float z) {
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 right { get { return new Vector3(1, 0, 0); } }

		public static Vector3 operator + (Vector3 a, Vector3 b) {
			return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
		}
	}

	public struct Color {
		public float r, g, b, a;

		public Color (float r, float g, float b, float a) {
			this.r = r;
			this.g = g;
			this.b = b;
			this.a = a;
		}

		public Color (float r, float g, float b) : this(r, g, b, 1) {
		}

		public static Color red { get { return new Color(1, 0, 0); } }
		public static Color green { get { return new Color(0, 1, 0); } }
		public static Color blue { get { return new Color(0, 0, 1); } }
		public static Color white { get { return new Color(1, 1, 1); } }
		public static Color black { get { return new Color(0, 0, 0); } }
		public static Color yellow { get { return new Color(1, 0.92f, 0.016f); } }
		public static Color magenta { get { return new Color(1, 0, 1); } }
	}

	public struct Rect {
		public float x, y, width, height;

		public Rect (float x, float y, float width, float height) {
			this.x = x;
			this.y = y;
			this.width = width;
			this.height = height;
		}
	}

	public struct Bounds {
		public Vector3 center, size;

		public Bounds (Vector3 center, Vector3 size) {
			this.center = center;
			this.size = size;
		}

		// An object's box: its position, and its size times its scale.
		internal static Bounds Of (Transform t, Vector2 size) {
			return new Bounds(t.position, new Vector3(size.x * System.Math.Abs(t.localScale.x), size.y * System.Math.Abs(t.localScale.y), 0));
		}

		public bool Intersects (Bounds other) {
			return Overlap(center.x, size.x, other.center.x, other.size.x)
				&& Overlap(center.y, size.y, other.center.y, other.size.y)
				&& Overlap(center.z, size.z, other.center.z, other.size.z);
		}

		static bool Overlap (float c1, float s1, float c2, float s2) {
			return System.Math.Abs(c1 - c2) <= (s1 + s2) / 2;
		}
	}

	public static class Mathf {
		public static int CeilToInt (float f) {
			return (int)System.Math.Ceiling(f);
		}

		public static float Abs (float f) {
			return System.Math.Abs(f);
		}

		public static int Abs (int value) {
			return System.Math.Abs(value);
		}
	}

	public static class Random {
		static readonly System.Random random = new System.Random();

		/// <summary>
		/// This stub never returns max, because NextDouble stays below 1; Unity's float form can
		/// return max.
		/// </summary>
		public static float Range (float min, float max) {
			return min + (float)random.NextDouble() * (max - min);
		}

		// The int form leaves max out, as Unity's does.
		public static int Range (int min, int max) {
			return random.Next(min, max);
		}
	}

	public enum TextAnchor { UpperLeft, UpperCenter, UpperRight, MiddleCenter, LowerCenter }

	public enum FontStyle { Normal, Bold }
}
