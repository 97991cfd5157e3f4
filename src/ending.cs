/*
 * Plays an ending as a state machine that FixedUpdate advances by _timeCount, while OnGUI draws
 * for each state. State 0 shows the blakfire objects one per second, then hides Plane_qb, then
 * hides the fires. State 1 waits 3 seconds. State 2 shows _tex[0] for 5 seconds. State 3 fades in
 * _tex[1] and destroys Plane_uzu. States 4 and 5 keep _tex[1] fully opaque and load scene_ending2.
 */
using UnityEngine;

public class ending : MonoBehaviour {
	public AudioClip _clipFire;
	public Texture2D[] _tex ;
	private     GameObject[] _fires;
	private 	GameObject _qb;
	private float _timeCount;
	private int _countFire;
	private int _state;
	private float _alpha;
	void Start () {
		 _fires = GameObject.FindGameObjectsWithTag("blakfire");
		_qb = GameObject.Find("Plane_qb");
		
		// The fires start hidden and qb_dell shows them one at a time.
		foreach(GameObject fire in _fires){
			fire.active =false;
		}

	}
	
	protected  void  FixedUpdate (){
		if(Time.deltaTime==0||Time.timeScale==0){return;}//Pause中はデルタタイムが0になって処理がとまる修正
		
		_timeCount += Time.deltaTime;
		
		switch(_state){
		case 0:
			qb_dell();
			break;
		case 1:
			wait(3.0f);
			break;			
		case 2:
			//確認するまで待機
			if(_timeCount>5.0f){
				_timeCount =0;
				_state += 1;
			}
			break;
		case 3:
			// _alpha rises by a third per second, so it reaches 1 after 3 seconds.
			_alpha +=Time.deltaTime/3.0f;
			if(_alpha>=1.0f){
				_alpha=1.0f;
				Destroy(GameObject.Find("Plane_uzu"));
				_state += 1;
				break;
			}
			break;		
		case 4:
			_state += 1;
			break;	
		case 5:
			Application.LoadLevel("scene_ending2");
			_state += 1;
			break;		
		default:
			print("error");
			Application.LoadLevel("scene_ending2");
			break;
		}
	}
	
	void  OnGUI (){
		MyUnityUtil.setup_GUI_matrix();
		switch(_state){
		case 0://fireが落ちる。
			break;
		case 1://かみなり+ゴロゴロ
			break;			
		case 2://かみなり+ゴロゴロ+魔王テキスト01
			text_show00();
			break;
		case 3://fadeout
			fade_out();
			break;		
		case 4://黒テクスチャー
			screen_Black();
			break;
		case 5://次のシーンにはなしかける。
			screen_Black();
			break;
		default:
			break;
		}
	}

	/// <summary>
	/// Each time more than a second has built up, it takes one step: show the next fire, else hide
	/// Plane_qb, else hide every fire and advance. _countFire keeps counting past the length, which
	/// only the comparison uses.
	/// </summary>
	void qb_dell(){
		if(_timeCount>1.0f){
			if(_countFire<_fires.Length){
				_fires[_countFire].active =true;	
				//炎落下音再生
				AudioSource.PlayClipAtPoint(_clipFire, Vector3.zero, 0.1f) ;	
			}else if(_qb.active ){
				_qb.active =false;
			}else{
				foreach(GameObject fire in _fires){
					fire.active =false;
				}
				_state += 1;
			}
			_timeCount =0;
			_countFire++;
		}
	}
	void wait(float ftime=3.0f){
		if(_timeCount>ftime){
			_timeCount =0;
			_state += 1;
		}
	}
	void text_show00(){
	MyUnityUtil.setup_GUI_matrix();
		GUI.DrawTexture (new Rect (0, 0, 800, 600),_tex[0]);
	}	
	void fade_out(){
		GUI.color = new Color(GUI.color.r, GUI.color.g, GUI.color.b, _alpha);
		//背景
		GUI.depth =-1000;
		GUI.DrawTexture (new Rect (0, 0, 800, 600),_tex[1]);
	}
	void screen_Black(){
		GUI.color = new Color(GUI.color.r, GUI.color.g, GUI.color.b, 1.0f);
		//背景
		GUI.depth =-1000;
		GUI.DrawTexture (new Rect (0, 0, 800, 600),_tex[1]);
	}
}
