// Stand-in for the Unity engine: a blank placeholder texture with a name.
namespace UnityEngine {
	public class Texture2D : Object {
	}
}
