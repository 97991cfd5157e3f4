/*
 * Saves the game on entry and lets Escape toggle a pause menu that freezes time. The menu offers
 * resume, return and save-and-quit buttons and shows the weapon-speed level and gold on an 800x600
 * virtual layout.
 */
using UnityEngine;

public class gui_mapselect : MonoBehaviour {
	public Texture2D backdrop;
	public Texture2D texbtnOn;
	public Texture2D texbtnOff;
	public Texture2D texWhite;
	

	private bool _ShowState;
	private void Start () {
		
		GameData.saveGameData();
	}
	
	private void OnDestroy() {
	}
	
	private void Update () {
		if(_ShowState == true){
			// Time.timeScale follows the menu state each frame, so time resumes as soon as the
			// menu closes.
			Time.timeScale = 0;
		}else{
			Time.timeScale = 1;
		}
		
		if (Screen.lockCursor == true) {
			Screen.lockCursor = false;
		}
		
		if(Input.GetKeyDown ("escape")){
			_ShowState = !_ShowState;
		}
	}

    public void OnGUI() {
        if (_ShowState == true) {
			setup_GUI_matrix();
            OnGUI_pause();
        }
    }
    
	private void OnGUI_pause() {
		
		 GUIStyle _styleBackdrop = new GUIStyle();
         _styleBackdrop.normal.background = backdrop;
         GUI.Label (new Rect(0, 0, 800, 600), string.Empty, _styleBackdrop);
		
		if (GUI.Button (new Rect(32, 520, 101, 49), string.Empty)) {
			_ShowState = false;
		}
		
		if(GUI.Button(new Rect(402, 448, 279, 48 ), string.Empty)){
			Application.LoadLevel("scene_mapselect");
		}
		
		if(GUI.Button(new Rect(402, 517, 279, 48), string.Empty)){
			GameData.saveGameData();
			Application.Quit ();
		}
		
		
		// Eight level boxes, 40 units apart (32 wide plus an 8 gap), are filled while i is below
		// bukiSpeed; at bukiSpeed 3, the boxes at x 338, 378 and 418 are filled.
		for (int i =0; i<8; i++) {	
			if(i < GameData.getActiveData().bukiSpeed){
				GUI.Box (new Rect (338+i*32+(i*8), 260, 32, 32), texbtnOn);
			}else{
				GUI.Box (new Rect (338+i*32+(i*8), 260, 32, 32), texbtnOff);
			}
		}
		
		GUIStyle _style = new GUIStyle();
	    _style.normal.background = texWhite;
	    _style.alignment = TextAnchor.LowerRight;
	    _style.margin = new RectOffset(4,4,4,4);
	    GUI.Label (new Rect (32, 455, 224, 32), GameData.getActiveData ().gold.ToString () +"GS", _style);
	}
	
	private void setup_GUI_matrix (){
        // Maps the 800x600 layout to the screen; e.g. a 1600x1200 window gives a scale of 2 on
        // both axes.
        GUI.matrix = Matrix4x4.TRS (Vector3.zero, Quaternion.identity, new Vector3 (Screen.width / 800.0f, Screen.height / 600.0f, 1.0f));
    }
}
