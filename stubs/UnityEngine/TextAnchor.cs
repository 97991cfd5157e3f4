// Stand-in for the Unity engine: where text sits in a GUI control.
namespace UnityEngine {
	public enum TextAnchor {
		MiddleRight,
		LowerRight
	}
}
