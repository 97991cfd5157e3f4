// Stand-in for the Unity engine: the text of a GUI control.
namespace UnityEngine {
	public class GUIContent {
		public string text;

		public GUIContent (string text) {
			this.text = text;
		}
	}
}
