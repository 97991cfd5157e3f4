// Stand-in for the Unity engine: random numbers.
namespace UnityEngine {
	public class Random {
		private static System.Random _random = new System.Random();

		public static float value { get { return (float)_random.NextDouble(); } }

		public static float Range (float min, float max) {
			return min + (max - min) * value;
		}
	}
}
