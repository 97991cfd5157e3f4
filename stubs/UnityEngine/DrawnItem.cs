// Stand-in for the Unity engine: one thing that the GUI or a gizmo drew in a frame, for the host to read.
namespace UnityEngine {
	public class DrawnItem {
		public string kind;
		public Rect rect;
		public string text;
		public Color color;

		public DrawnItem (string kind, Rect rect, string text, Color color) {
			this.kind = kind;
			this.rect = rect;
			this.text = text;
			this.color = color;
		}
	}
}
