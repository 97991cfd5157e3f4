/*
 * Shows the same timed boss title and music change as the other trigger, but also spawns
 * _Prefab_boss at the trigger's position on the first entry of "Prefab_homura". The coroutine
 * drives _alpha, which OnGUI applies to the full-screen title until it is hidden.
 */
using UnityEngine;
using System.Collections;

public class event02 : MonoBehaviour {
	public Texture2D _texBosName;
	private bool _showBossName;
	private float _alpha;
	
	private IEnumerator fadeInOut(){
		
		_alpha = 0.0f;
		while (_alpha < 1.0f){
			_alpha += Time.deltaTime;
			yield return null;
		}
		
		yield return new WaitForSeconds(1.0f);
		
		while (_alpha > 0.0f){
			_alpha -= Time.deltaTime;
			yield return null;
		}
		_showBossName = false;
		
		
		yield return null;
	}
	
	public GameObject _Prefab_boss;
	private bool _firstHit = true;
	private void OnTriggerEnter(Collider other) {
		// _firstHit makes the boss spawn and the music change happen only once.
		if(_firstHit == true){
			if(other.gameObject.name == "Prefab_homura"){
				_firstHit = false;
				_showBossName = true;
				_alpha = 0;
				GameObject.Find("BGM").GetComponent<bgm>().playBGM (1);
				Instantiate(_Prefab_boss, transform.position, Quaternion.identity);
				StartCoroutine("fadeInOut");
			}
		}
	}
	
	private void OnGUI() {
		if (_showBossName == false) {
			return;
		}
		GUI.color = new Color(GUI.color.r, GUI.color.g, GUI.color.b, _alpha);

		GUI.depth = -1000;
		GUI.DrawTexture(new Rect(0.0f, 0.0f, Screen.width, Screen.height), _texBosName);
	}
}
