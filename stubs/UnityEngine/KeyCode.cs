// Stand-in for the Unity engine: the keys that the scripts name; in lower case they are the keys' names.
namespace UnityEngine {
	public enum KeyCode {
		Escape,
		LeftControl,
		RightControl,
		Mouse0
	}
}
