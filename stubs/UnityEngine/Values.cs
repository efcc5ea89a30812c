// stand-in for the Unity engine: the value types the Blunt Dolph scripts use
namespace UnityEngine {
	public struct Vector2 {
		public float x;
		public float y;
	}

	public struct Vector3 {
		public float x;
		public float y;
		public float z;

		public Vector3(float x, float y, float z) {
			this.x = x;
			this.y = y;
			this.z = z;
		}
		public override string ToString() {
			return $"({x:F1}, {y:F1}, {z:F1})";
		}
	}

	// the scripts only ask for no rotation
	public struct Quaternion {
		/// <summary>
		/// All zeros here, unlike Unity's identity of (0, 0, 0, 1).
		/// </summary>
		public static Quaternion identity;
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
	}
}
