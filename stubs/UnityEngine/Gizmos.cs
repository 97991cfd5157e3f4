// Stand-in for the Unity engine: the editor's gizmos, recorded in the drawing like the GUI.
namespace UnityEngine {
	public class Gizmos {
		public static Color color = Color.white;

		/// <summary>
		/// Records "Sphere" with its square in x and y and its centre as text.
		/// </summary>
		public static void DrawSphere (Vector3 center, float radius) {
			Rect square = new Rect(center.x - radius, center.y - radius, radius * 2, radius * 2);
			Host.drawing.Add(new DrawnItem("Sphere", square, center.ToString(), color));
		}
	}
}
