// A stand-in for the Unity engine.
using N = System.Numerics;

namespace UnityEngine {
	public class MonoBehaviour {
		public Transform transform = new ();
	}

	public class Transform {
		public Vector3 position, eulerAngles;
		public Quaternion rotation { set => eulerAngles = value.euler; }
		public static implicit operator bool (Transform t) => t != null;
	}

	public record struct Vector2 (float x, float y) {
		public static Vector2 zero => default;
	}

	public record struct Vector3 (float x, float y, float z) {
		public static Vector3 operator + (Vector3 a, Vector3 b) => new (a.x + b.x, a.y + b.y, a.z + b.z);
	}

	public record struct Quaternion (Vector3 euler) {
		public static Quaternion Euler (float x, float y, float z) => new (new (x, y, z));
		public static Vector3 operator * (Quaternion r, Vector3 v) {
			var d = System.MathF.PI / 180;
			var p = N.Vector3.Transform (new (v.x, v.y, v.z), N.Quaternion.CreateFromYawPitchRoll (r.euler.y * d, r.euler.x * d, r.euler.z * d));
			return new (p.X, p.Y, p.Z);
		}
	}

	public static class Input {
		static bool held, wasHeld;
		static Vector2 last;
		public static Vector2 mousePosition;
		public static void Frame (bool down, float x, float y) => (wasHeld, held, last, mousePosition) = (held, down, mousePosition, new (x, y));
		/// <summary>
		/// Ignores the button index, unlike Unity, which tracks each button separately.
		/// </summary>
		public static bool GetMouseButton (int button) => held;
		public static bool GetMouseButtonDown (int button) => held && !wasHeld;
		public static bool GetMouseButtonUp (int button) => wasHeld && !held;
		public static float GetAxis (string axis) => axis == "Mouse X" ? mousePosition.x - last.x : mousePosition.y - last.y;
	}

	public static class Time {
		/// <summary>
		/// Fixed here, unlike Unity, where it is each frame's measured duration.
		/// </summary>
		public const float deltaTime = 0.02f;
	}

	public static class Mathf {
		public static float LerpAngle (float a, float b, float t) => a + (((b - a) % 360 + 540) % 360 - 180) * t;
	}
}
