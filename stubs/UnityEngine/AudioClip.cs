// Stand-in for the Unity engine: a silent placeholder sound with a name.
namespace UnityEngine {
	public class AudioClip : Object {
	}
}
