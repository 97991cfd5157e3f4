/*
 * Hides the system cursor and draws a 32-pixel texture at the mouse instead.
 */
using UnityEngine;

public class mousePointer : MonoBehaviour {

	public Texture2D cursorImage;
	private int cursorWidth = 32;
	private int cursorHeight = 32;
	
	
	void Start () { 
		Screen.showCursor = false;
	}

	void OnGUI () { 
		// GUI y grows downward while mouse y grows upward, so y is flipped.
		GUI.DrawTexture(
				           new Rect(
			Input.mousePosition.x, 
			Screen.height - Input.mousePosition.y,
			cursorWidth, cursorHeight), cursorImage);
	} 
}
