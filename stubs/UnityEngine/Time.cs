// Stand-in for the Unity engine: a frame is 0.02 s of scaled time.
namespace UnityEngine {
	public class Time {
		public static float timeScale = 1;
		public static float timeSinceLevelLoad;

		public static float deltaTime { get { return 0.02f * timeScale; } }
	}
}
