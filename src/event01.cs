/*
 * Shows a boss title the first time the object named "Prefab_homura" enters this trigger. It
 * switches the BGM to track 1, fades a full-screen texture in over about a second, holds it for
 * one second, then fades it out.
 */
using UnityEngine;
using System.Collections;

public class event01 : MonoBehaviour {
	public Texture2D _texBosName;
	private bool _showBossName;
	private float _alpha;

	private void Start () {
		GTest.test01();
	}
	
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
	
	private bool _firstHit = true;
	private void OnTriggerEnter(Collider other) {
		if(_firstHit == true){
			if(other.gameObject.name == "Prefab_homura"){
				_firstHit = false;
				_showBossName = true;
				_alpha = 0;
				GameObject.Find("BGM").GetComponent<bgm>().playBGM (1);
				StartCoroutine("fadeInOut");
			}
		}
	}
	
	private void OnGUI() {
		if (_showBossName == false) {
			return;
		}
		GUI.color = new Color(GUI.color.r, GUI.color.g, GUI.color.b, _alpha);

		// A depth of -1000 keeps the title above other OnGUI layers.
		GUI.depth = -1000;
		GUI.DrawTexture(new Rect(0.0f, 0.0f, Screen.width, Screen.height), _texBosName);
	}
}
