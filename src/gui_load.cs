/*
 * Shows the save-slot screen: game data is loaded, each slot is a button in one row, and a click
 * selects the slot and loads a scene, while a Control-click deletes the slot.
 */
using UnityEngine;

public class gui_load : MonoBehaviour {
	private const int SIZE_W = 300;
	private const int SIZE_H = 150;
	public Texture2D _texback;
	public Texture2D _texTips;
	public gui_load(){
		GameData.loadGameData();
	}
	
	private void Start () {
		GameData.loadGameData();
	}
	
	private void OnGUI(){
		MyUnityUtil.setup_GUI_matrix();
		if(_texback != null){
			GUI.DrawTexture (new Rect (0, 0, 800, 600), _texback);
		}
		
		GUI.DrawTexture(new Rect(0, 0, 800, 600),  _texTips);
		
		// Passing -1 as the selection marks no slot, so any value above -1 is a click on that slot
		// this frame.
		int _selectSlot = GUI.SelectionGrid (new Rect (250, 225, SIZE_W, SIZE_H), -1, GameData.getGUIContents (), GameData.getGUIContents ().Length);
		if (_selectSlot > -1) {
			if (Input.GetKey (KeyCode.LeftControl) || Input.GetKey (KeyCode.RightControl)) {
				Debug.Log ("delete data");
				GameData.deleteGameData (_selectSlot);
			} else {
				GameData.setActiveData (_selectSlot);
				if (GameData.getActiveData().newdata < 0) {
					Application.LoadLevel ("sinario_start"); //初期セーブのとき
				} else {
					Application.LoadLevel ("scene_mapselect");
				}
			}
		}
		
		if (GUI.Button (new Rect (32, 536, 96, 32), new GUIContent ("BACK"))) {
			Application.LoadLevel("scene_title");
		}
	}
	
	private void Update () {
	}
}
