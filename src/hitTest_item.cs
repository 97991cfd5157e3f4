/*
 * A pickup that adds one gold once the tagged player comes within HitDist, then plays its sound
 * there and destroys itself.
 */
using UnityEngine;

public class hitTest_item : MonoBehaviour {
	private GameObject _player;
	public AudioClip sound;
	public float HitDist = 1.0f;
	public float soundVolume = 0.5f;		// 鳴らすSEの音量
	
	void Start () {
		_player = GameObject.FindGameObjectWithTag("Player");
	}
	
	void Update () {
		if(_player == null){
			return;
		}
		//距離判定
		float Dist = Vector3.Distance(_player.transform.position, this.transform.position);
		if(Dist < HitDist){
			// Clearing the reference stops later frames from collecting again before Destroy takes
			// effect.
			_player = null;
			GameData.addGold(1);
			AudioSource.PlayClipAtPoint(sound, this.transform.position, soundVolume);
			Destroy(this.gameObject);
		}
	
	}
}
