/*
 * Runs the weapon-speed shop. It draws the current level as eight boxes and offers the next level
 * at the price listed for the current level. A purchase deducts gold, raises the level, saves and
 * plays a sound.
 */
using UnityEngine;

/// <summary>
/// The attribute makes this component's methods run in edit mode as well.
/// </summary>
[ExecuteInEditMode()]
public class gui_shop : MonoBehaviour {
	public AudioClip _clip_powerUp;
	public Texture2D backdrop;
	public Texture2D texbtnOn;
	public Texture2D texbtnOff;
	public Texture2D texWhite;
	int[] nedan_speedup = {100, 200, 300, 400, 500, 600, 700, 800, 900, 1000, 1100, 1200};
	private int MAX_BUKISPEED = 8;
	
	private void Start () {
		
	}
	private void Update () {
		if(Input.GetKeyDown ("escape")){
			Application.LoadLevel("scene_mapselect");
		}
	}
	
	private void OnGUI() {
		setup_GUI_matrix();
		GUIStyle _styleBackdrop = new GUIStyle();
        _styleBackdrop.normal.background = backdrop;
        GUI.Label (new Rect(0, 0, 800, 600), string.Empty, _styleBackdrop);
		
		
		if (GUI.Button (new Rect(32, 520, 101, 49), string.Empty)) {
			
			Application.LoadLevel("scene_mapselect");
		}
		
		for (int i =0; i<MAX_BUKISPEED; i++) {	
			if(i < GameData.getActiveData().bukiSpeed){
				GUI.Box (new Rect (338+i*32+(i*8), 260, 32, 32), texbtnOn);
			}else{
				GUI.Box (new Rect (338+i*32+(i*8), 260, 32, 32), texbtnOff);
			}
		}
		
		// The price is looked up by the current level, so level 0 buys for 100 and level 3 for
		// 400; the Buy button disappears at level 8.
		int _nedan = nedan_speedup[GameData.getActiveData().bukiSpeed];
		if(GameData.getActiveData().bukiSpeed < MAX_BUKISPEED){
			if(GUI.Button(new Rect(552, 319, 198, 34 ), "BUY  "+_nedan+"SG")){
				// Nothing happens if gold is short; a purchase is saved at once.
				if(GameData.getActiveData().gold >= _nedan){
					GameData.subGold(_nedan);
					GameData.addBukiSpeed(1);
					GameData.saveGameData();
					if(_clip_powerUp != null){
						AudioSource.PlayClipAtPoint(_clip_powerUp, Vector3.zero, 0.05f);
					}
				}
			}
		}
		
		GUIStyle _style = new GUIStyle();
	    _style.normal.background = texWhite;
	    _style.alignment = TextAnchor.LowerRight;
	    _style.margin = new RectOffset(4,4,4,4);
	    GUI.Label (new Rect (32, 455, 224, 32), GameData.getActiveData ().gold.ToString ()+" GS", _style);
	}
	
	private void OnDestroy() {
	}
	
	private void setup_GUI_matrix (){
        GUI.matrix = Matrix4x4.TRS (Vector3.zero, Quaternion.identity, new Vector3 (Screen.width / 800.0f, Screen.height / 600.0f, 1.0f));
    }	
}
