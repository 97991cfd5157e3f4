// Stand-in for the Unity engine: the keys and the mouse, as the host sets them.
using System.Collections.Generic;

namespace UnityEngine {
	public class Input {
		internal static HashSet<string> _down = new HashSet<string>();
		internal static HashSet<string> _held = new HashSet<string>();
		public static Vector3 mousePosition;

		public static bool GetKeyDown (string name) {
			return _down.Contains(name);
		}

		public static bool GetKeyDown (KeyCode key) {
			return _down.Contains(key.ToString().ToLower());
		}

		public static bool GetKey (KeyCode key) {
			return _held.Contains(key.ToString().ToLower());
		}

		public static bool GetMouseButton (int button) {
			return _held.Contains("mouse" + button);
		}

		public static void ResetInputAxes () {
			_down.Clear();
		}
	}
}
