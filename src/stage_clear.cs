/*
 * When the player enters the trigger, reads the stage number from the scene name's last two digits
 * and raises saved progress to the next stage if it is lower. It then saves and loads that stage's
 * ending scenario.
 */
using UnityEngine;

public class stage_clear : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	void OnTriggerEnter(Collider other){
		if(other.gameObject.name == "Prefab_homura"){

			string str = Application.loadedLevelName;
			string lastText = str.Substring(str.Length - 2, 2);
			int lastStage = System.Convert.ToInt32(lastText);
			string sinario = "sinario_"+lastText+"end";
			// Progress only ever goes up: replaying stage 2 after reaching 5 keeps 5.
			if(GameData.getActiveData().nextStage < lastStage +1){
				SAVE_DATA _wk = GameData.getActiveData();
				_wk.nextStage = (lastStage +1);
				print("set clear : " + _wk.nextStage);
				GameData.setActiveData(_wk);

			}else{
				print("not save clear : " + GameData.getActiveData().nextStage);
			}

			GameData.saveGameData();
			
			Application.LoadLevel(sinario);
		}
	}
}
