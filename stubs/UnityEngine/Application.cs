// Stand-in for the Unity engine: loading levels and quitting, passed on to the host.
namespace UnityEngine {
	public class Application {
		public static string loadedLevelName = "";

		/// <summary>
		/// The level loads at the end of the frame.
		/// </summary>
		public static void LoadLevel (string name) {
			Host._level = name;
		}

		public static void Quit () {
			Host.quit = true;
		}
	}
}
