// Stand-in for the Unity engine: float helpers.
namespace UnityEngine {
	public class Mathf {
		public const float Deg2Rad = (float)System.Math.PI / 180f;

		public static float Clamp01 (float value) {
			return value < 0 ? 0 : value > 1 ? 1 : value;
		}
	}
}
