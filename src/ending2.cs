/*
 * Scrolls a column of 600-high textures upward at 64 units per second and stops when the last one
 * fills the screen. After that a click loads scene_mapselect, and Escape loads it at any time.
 */
using UnityEngine;

public class ending2 : MonoBehaviour {
	
	
		public 	Texture2D[] _tex ;
	bool _bScrollEnd = false;
	private	float _speed = 64;
	private float _y=600;
	// Use this for initialization
	void Start () {
		print ("ending2");
		
	}
	
	// Update is called once per frame
	void FixedUpdate() {
		_y -= Time.deltaTime*_speed;
		// With four textures, the scroll stops at y -1800, where the last one sits at 0; from 600
		// this takes 2400/64, or 37.5 seconds.
		if(_y<(_tex.Length-1)*600*-1){
			_y = (_tex.Length-1)*600*-1;
			_bScrollEnd = true;
		}
		if(Input.GetMouseButton(0)&&_bScrollEnd){
			Application.LoadLevel("scene_mapselect");
		}
		if(Input.GetKeyDown("escape")){
			Application.LoadLevel("scene_mapselect");
		}
	}
	void OnGUI () {
		MyUnityUtil.setup_GUI_matrix();
			for(int i =0;i<_tex.Length;i++){
			float yy = _y + i*600;
			// Only textures overlapping the screen band are drawn.
			if(yy>600){continue;}
			if(yy<-600){continue;}
			GUI.DrawTexture (new Rect (0, yy, 800, 600),_tex[i]);
		
		}
	}
}
