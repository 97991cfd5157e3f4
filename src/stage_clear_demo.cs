using UnityEngine;

public class stage_clear_demo : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	/// <summary>
	/// Saves without changing progress, then returns to the map.
	/// </summary>
	void OnTriggerEnter(Collider other){
		if(other.gameObject.name == "Prefab_homura"){

			GameData.saveGameData();

			Application.LoadLevel("scene_mapselect");

		}
	}
}
