/*
 * Shows a scenario as full-screen pages on a virtual 800x600 canvas. Each page draws a speaker
 * background, then its own texture, and a button steps to the next page. After the last page it
 * loads the exit scene; when that is left empty, the scene is named from the loaded scene's last
 * two characters.
 */
using UnityEngine;

[System.Serializable]
public class sinarioData{
	public Texture2D tex;
	public bool say_homura = true;
}


public class sinario_system : MonoBehaviour {

	public sinarioData[] _sinarioData;

	public Texture2D _texbk_homura;
	public Texture2D _texbk_qb;
	private int _sinario_sinkou = 0;
	public string _exitScene = "scene_mapselect";
	
	void Start () {
		if(_exitScene == string.Empty){
			string str = Application.loadedLevelName;
			string lastText = str.Substring(str.Length - 2, 2);
			// For "sinario_03" this gives "scene_stage03".
			_exitScene = "scene_stage" + lastText;
		}
	
	}
	
	void Update () {
		// Releases a locked cursor every frame so the page button can be clicked.
		if(Screen.lockCursor){
			Screen.lockCursor = false;
		}
	}

	void OnGUI(){
			if(_sinarioData == null){
				return;
			}
			if(_sinarioData.Length <= 0){
				return;
			}

			setup_GUI_matrix();
			
			GUIStyle guiStyle = new GUIStyle(); // メインフォントスタイル生成
			if(_sinarioData[_sinario_sinkou].say_homura){
					guiStyle.normal.background = _texbk_homura; // スタイルにテクスチャをセット
			}else{
					guiStyle.normal.background = _texbk_qb; // スタイルにテクスチャをセット
			}

			GUI.Label(new Rect(0,0,800,600), string.Empty, guiStyle); // テクスチャを描画


			GUIStyle guiStyle2 = new GUIStyle(); // メインフォントスタイル生成
			guiStyle2.normal.background = _sinarioData[_sinario_sinkou].tex; // スタイルにテクスチャをセット
			
			GUI.Label(new Rect(0,0,800,600), string.Empty, guiStyle2); // テクスチャを描画

			if (GUI.Button(new Rect(698,25,75,34),string.Empty)){
				_sinario_sinkou++;
				// The index stays on the last page so that OnGUI calls made before the scene
				// changes still read a valid entry.
				if(_sinario_sinkou >= _sinarioData.Length){
					_sinario_sinkou = _sinarioData.Length -1;
					Application.LoadLevel(_exitScene);
				}
			}


	}
		void setup_GUI_matrix(){
			// Scales 800x600 layout coordinates to the current screen size.
			GUI.matrix = Matrix4x4.TRS(
				Vector3.zero,
				Quaternion.identity,
				new Vector3(Screen.width / 800f, Screen.height / 600f, 1f));
		}
}
