// Stand-in for the Unity engine: the log, written to standard output.
namespace UnityEngine {
	public class Debug {
		public static void Log (object message) {
			System.Console.WriteLine(message);
		}
	}
}
