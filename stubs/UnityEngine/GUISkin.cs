// Stand-in for the Unity engine: a GUI skin, which the scripts only hold.
namespace UnityEngine {
	public class GUISkin : Object {
	}
}
