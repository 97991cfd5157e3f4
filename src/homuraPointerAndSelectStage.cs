/*
 * Makes this object follow the mouse, and on a left click raycasts to a map point and loads its
 * scene. Id 10 opens the shop; other ids open their scenario only if saved progress has reached
 * them. Each frame it also moves a marker to the map point whose id matches the next stage.
 */
using UnityEngine;

public class homuraPointerAndSelectStage : MonoBehaviour {

	Component[] state_mappoints;
	GameObject _Prefab_blakfire;
	// Use this for initialization
	void Start () {
		_Prefab_blakfire = GameObject.Find("Prefab_blakfire");

		state_mappoints =  GameObject.FindObjectsOfType(typeof(state_mappoint)) as Component[];
	
	}
	
	// Update is called once per frame
	void Update () {
		// Skips all work while the game is paused.
		if(Time.timeScale == 0.0f){
			return;
		}
		setPosition_blackFire();


		Ray mouseRay = Camera.main.ScreenPointToRay(Input.mousePosition);
		transform.position = new Vector3(mouseRay.origin.x, mouseRay.origin.y, transform.position.z);
		
		RaycastHit hit;

		if( Input.GetKeyDown( KeyCode.Mouse0 ) )
		{

			if (Physics.Raycast(mouseRay, out hit, 1000))
			{   
				// The hit collider must sit under a parent that carries state_mappoint.
				int stageNum = hit.transform.parent.gameObject.GetComponent<state_mappoint>().id;

				if(stageNum == 10){
					Application.LoadLevel("scene_shop");
				}else if( GameData.getActiveData().nextStage >= stageNum){
					// Id 3 loads "sinario_03".
					Application.LoadLevel("sinario_" + stageNum.ToString("00"));
				}else{

				}
			}
		}
	
	}

	void setPosition_blackFire(){

		int nextStage = GameData.getActiveData().nextStage;
		// Progress past 4 keeps the marker on point 4; with no matching id, the marker goes to the
		// offset origin.
		if(nextStage > 4){
			nextStage = 4;
		}
		Vector3 vec3 = new Vector3();
		foreach(Component mp in state_mappoints){
			if(nextStage == mp.GetComponent<state_mappoint>().id){
				vec3  = mp.transform.position;

			}
		}
		_Prefab_blakfire.transform.position = new Vector3(vec3.x - 0.05f, vec3.y + 0.4f, _Prefab_blakfire.transform.position.z);

	}
}
