using UnityEngine;

public class state_mappoint : MonoBehaviour {

	/// <summary>
	/// Stage number; 10 means the shop on the map.
	/// </summary>
	public int id;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
