// Stand-in for the Unity engine: how a GUI control looks.
namespace UnityEngine {
	public class GUIStyle {
		public GUIStyleState normal = new GUIStyleState();
		public TextAnchor alignment;
		public RectOffset margin;
	}
}
