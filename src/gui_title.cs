/*
 * Draws the title screen on an 800x600 layout, with Play loading scene_load and Quit closing the
 * application.
 */
using UnityEngine;

public class gui_title : MonoBehaviour {
	public Texture2D _texback;
	public Texture2D _tex0;
	
	private void OnGUI(){
		MyUnityUtil.setup_GUI_matrix();
		if(_texback != null){
			GUI.DrawTexture (new Rect (0, 0, 800, 600), _texback);
		}
		if(_tex0 != null){
			GUI.DrawTexture (new Rect (0, 0, 800, 600), _tex0);		
		}
		
		// Shifts both buttons up by 32, to y 408 and 456.
		int _offset = -32;
		
		if (GUI.Button (new Rect(330, 440 + _offset, 140, 32), "Play")) {
			Application.LoadLevel("scene_load");
		}

		if (GUI.Button (new Rect(330, 488 + _offset, 140, 32), "Quit")) {
			Application.Quit();
		}
	}
}
