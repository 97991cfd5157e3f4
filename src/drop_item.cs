/*
 * On OnDropItem, spawns dropCount copies of item about one unit above this object, each offset by
 * up to 0.1 on every axis.
 */
using UnityEngine;

/// <summary>
/// ドロップアイテムを抱える。
/// </summary>
public class drop_item : MonoBehaviour {
	public GameObject item;
	public int dropCount = 1;

	void Start () {
	}
	
	void Update () {
	}
	void OnDropItem()
	{
		for(int i=0;i<dropCount;i++){
			Vector3 pos = this.transform.position;
			pos.y+=1;
			pos.x+=Random.Range (-0.1f, 0.1f);
			pos.y+=Random.Range (-0.1f, 0.1f);
			pos.z+=Random.Range (-0.1f, 0.1f);
			GameObject.Instantiate(item, pos, Quaternion.identity);
		}
	}
}
