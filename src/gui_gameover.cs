/*
 * Shows the game-over image on an 800x600 layout. After two seconds, a left click or Escape
 * returns to map select, and after fifteen seconds it returns on its own; the cursor is unlocked
 * every frame.
 */
using UnityEngine;

public class gui_gameover : MonoBehaviour {
	
	public Texture2D texGameover;
	private float showtime;
	
	private void Start () {
	}
	
	private void Update () {
		Screen.lockCursor = false;
		
		showtime += Time.deltaTime;
		if(showtime > 2.0f){
			if (Input.GetMouseButton (0)) {
				Application.LoadLevel("scene_mapselect");
			}
			
			if(Input.GetKeyDown ("escape")){
				Application.LoadLevel("scene_mapselect");
			}
			
			if(showtime > 15){
				Application.LoadLevel("scene_mapselect");
			}
		}
		
	}
	
	private void OnGUI(){
		
		MyUnityUtil.setup_GUI_matrix();
		GUI.DrawTexture (new Rect (0, 0, 800, 600), texGameover);
		
	}
}
