// Stand-in for the Unity engine: the immediate GUI. Each call records what it drew in the host's
// drawing; a button answers true on the frame of a click inside it.
namespace UnityEngine {
	public class GUI {
		public static Matrix4x4 matrix = Matrix4x4.TRS(Vector3.zero, Quaternion.identity, Vector3.one);
		public static Color color = Color.white;
		public static int depth;

		static Rect draw (string kind, Rect position, string text) {
			Rect r = matrix.apply(position);
			Host.drawing.Add(new DrawnItem(kind, r, text, color));
			return r;
		}

		static bool clicked (Rect r) {
			float x = Input.mousePosition.x;
			float y = Screen.height - Input.mousePosition.y;
			return Input.GetKeyDown(KeyCode.Mouse0) && x >= r.x && x < r.x + r.width && y >= r.y && y < r.y + r.height;
		}

		static string name (Texture2D texture) {
			return texture == null ? "" : texture.name;
		}

		public static bool Button (Rect position, string text) {
			return clicked(draw("Button", position, text));
		}

		public static bool Button (Rect position, GUIContent content) {
			return Button(position, content.text);
		}

		public static void Label (Rect position, string text, GUIStyle style) {
			draw("Label", position, text != "" ? text : name(style.normal.background));
		}

		public static void Box (Rect position, Texture2D image) {
			draw("Box", position, name(image));
		}

		public static void DrawTexture (Rect position, Texture2D image) {
			draw("DrawTexture", position, name(image));
		}

		/// <summary>
		/// Cells of xCount a row; answers the clicked cell, else selected.
		/// </summary>
		public static int SelectionGrid (Rect position, int selected, GUIContent[] contents, int xCount) {
			int rows = (contents.Length + xCount - 1) / xCount;
			float w = position.width / xCount;
			float h = position.height / rows;
			for (int i = 0; i < contents.Length; i++) {
				Rect cell = new Rect(position.x + i % xCount * w, position.y + i / xCount * h, w, h);
				if (clicked(draw("SelectionGrid", cell, contents[i].text))) selected = i;
			}
			return selected;
		}
	}
}
