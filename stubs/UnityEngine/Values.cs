// Stands in for the Unity engine: its value types, with only the members the scripts call.
namespace UnityEngine
{
	public struct Vector3 {
		public float x, y, z;
		public Vector3 (float x, float y, float z) { this.x = x; this.y = y; this.z = z; }

		public static Vector3 up { get { return new Vector3(0, 1, 0); } }
		public static Vector3 down { get { return new Vector3(0, -1, 0); } }
		public static Vector3 forward { get { return new Vector3(0, 0, 1); } }

		public static Vector3 operator + (Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
		public static Vector3 operator * (Vector3 a, float d) { return new Vector3(a.x * d, a.y * d, a.z * d); }
		public static float Distance (Vector3 a, Vector3 b) {
			return (float)System.Math.Sqrt((a.x - b.x) * (a.x - b.x) + (a.y - b.y) * (a.y - b.y) + (a.z - b.z) * (a.z - b.z));
		}
		public override string ToString () { return string.Format("({0:F2}, {1:F2}, {2:F2})", x, y, z); }
	}

	public struct Vector4 {
		public float x, y, z, w;
		public static implicit operator Vector4 (Vector3 v) { return new Vector4 { x = v.x, y = v.y, z = v.z }; }
		public override string ToString () { return string.Format("({0:F2}, {1:F2}, {2:F2}, {3:F2})", x, y, z, w); }
	}

	public struct Rect {
		float x, y, width, height;
		public Rect (float x, float y, float width, float height) { this.x = x; this.y = y; this.width = width; this.height = height; }
		public bool Contains (Vector3 point) { return point.x >= x && point.x < x + width && point.y >= y && point.y < y + height; }
	}

	public static class Random {
		static System.Random generator = new System.Random();
		public static int seed { set { generator = new System.Random(value); } }
		// The max is left out, as in Unity.
		public static int Range (int min, int max) { return generator.Next(min, max); }
	}

	public class AddComponentMenu : System.Attribute {
		public AddComponentMenu (string menuName) {}
	}

	/// <summary>
	/// Unity's RangeAttribute keeps min and max as fields; this one discards both arguments, so
	/// nothing here stores or reads the range.
	/// </summary>
	public class RangeAttribute : System.Attribute {
		public RangeAttribute (float min, float max) {}
	}
}
