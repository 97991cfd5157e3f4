// Stand-in for the Unity engine: the master volume.
namespace UnityEngine {
	public class AudioListener {
		public static float volume = 1;
	}
}
