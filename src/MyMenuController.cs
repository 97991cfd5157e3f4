/*
 * Runs an in-game pause menu drawn with IMGUI on an 800 by 600 virtual screen. Escape or the ESC
 * button toggles Pause, which freezes time and stops running animations and audio, then restores
 * them on resume. While paused, it draws buttons to resume, load the map select scene, or save and
 * quit, plus the active slot's bukiSpeed gauge and gold. Start loads the save data before any of
 * these read it.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 多分シーンメニュー画面
/// </summary>
public class MyMenuController : MonoBehaviour {
	
	public   bool my_LockCursor =true;
	public  Texture2D backdrop ;
	public  Texture2D texbtnOn ;
	public Texture2D texbtnOff;
	public Texture2D texWhite;
	public GUISkin skin;
	 
	
	private List<Animation> animationComponents;
	private List<AudioSource> audioSourceComponents;
	
	/// <summary>
	/// ここから始めるよ
	/// </summary>
	IEnumerator Start () {
		GameData.loadGameData();
		UpdateDifficulty();
		AudioListener.volume = 0;
		// Audio stays muted until the first frame has passed.
		yield return 0;
		AudioListener.volume = 1;
		Input.ResetInputAxes();
	}
	
	void setup_GUI_matrix(){
		// Scales GUI so that rects laid out for 800 by 600 fill the real screen; e.g. at 1600 by
		// 1200, a rect at x 32 is drawn at 64.
		GUI.matrix = Matrix4x4.TRS(Vector3.zero, Quaternion.identity, new Vector3 (Screen.width / 800.0f, Screen.height / 600.0f, 1.0f)); 
		
	}
	
	void Update () {
		// Skips the frame in which the level loaded.
		if (Time.timeSinceLevelLoad == 0.0f)
			return;
		
		if(my_LockCursor == false){
			if (Time.timeScale != 0.0f)
			{
			}//end if timescale
		}else{
			if (!Screen.lockCursor && Time.timeScale != 0.0f)
			{
			}//end if timescale
		}
		if (Input.GetKeyDown("escape"))
		{
			if( Time.timeScale != 0.0f ){
				StartCoroutine(Pause(true));
			}else{
				StartCoroutine(Pause(false));
			}
		}//end escape
		// Relocks the cursor each frame while running, since pausing unlocks it.
		if(Time.timeScale != 0.0f && my_LockCursor){
			Screen.lockCursor = true;
		}
	}//end update
	
	void OnGUI ()
	{
		
		setup_GUI_matrix();
		
		if (Time.timeScale != 0.0f)
		{
			// This button and the pause screen's back button share one rect, so that spot toggles
			// pause in both states.
			if(GUI.Button (new Rect (32, 520, 101, 49), "ESC")){
				StartCoroutine(Pause(true));
				
			}
		}else{
			OnGUI_pause();
		}

	}//OnGUI
	/// <summary>
	/// Screenにポーズ画面のUIを設定する
	/// </summary>
	void OnGUI_pause ()
	{
		
		
		//背景
		GUIStyle style_backdrop = new GUIStyle();
	    style_backdrop.normal.background = backdrop;

		GUI.Label (new Rect (0,0, 800, 600), string.Empty, style_backdrop);
		
		//戻るボタン
		if(GUI.Button (new Rect (32, 520, 101, 49), string.Empty)){
			StartCoroutine(Pause(false));
		}
		
		//ゲームに戻る
		if(GUI.Button (new Rect (402, 448, 279, 48), string.Empty)){
			Application.LoadLevel("scene_mapselect");
		}
		
		//保存して終了
		if(GUI.Button (new Rect (402, 517, 279, 48), string.Empty)){
			GameData.saveGameData();
			Application.Quit();
		}
		
		//ゲージ表示
		for(int i=0;i<8;i++){
			if(i<GameData.getActiveData().bukiSpeed ){
				
				GUI.Box(new Rect(316+i*32+i*8,118,32,32),texbtnOn);
			}else{
				GUI.Box(new Rect(316+i*32+i*8,118,32,32),texbtnOff);
			}
		}
		
		//所持金表示
		GUIStyle style_gold = new GUIStyle();
        style_gold.normal.background = texWhite;
		style_gold.alignment = TextAnchor.MiddleRight;
		style_gold.margin = new RectOffset(4,4,4,4);
		
		GUI.Label (new Rect(32, 455, 224, 32), GameData.getActiveData().gold.ToString()+"GS",style_gold);

		
	}	
	
	/// <summary>
	/// ポーズ画面のタイムスケール0。
	/// Scriptの停止。
	/// </summary>
	/// <param name="pause">Time係数。</param>
	IEnumerator Pause (bool pause)
	{
		// Pausing records only the Animation components enabled and the AudioSource components
		// playing at that moment, so resuming turns back on just those.
		Time.timeScale = pause ? 0 : 1;
		
		// The cursor is locked only while running, and only when my_LockCursor is set.
		if (my_LockCursor)
			Screen.lockCursor = !pause;
		
		if (pause)
		{
			//ポーズ
			Object[] objects = FindObjectsOfType(typeof(Animation));
			
			animationComponents = new List<Animation>();
			foreach (Animation anim in objects)
			{
				if (anim != null)
				{
					if (anim.enabled)
					{
						animationComponents.Add(anim);
						anim.enabled = false;
					}
				}
			}
			
			objects = FindObjectsOfType(typeof(AudioSource));
			
			audioSourceComponents = new List<AudioSource>();
			foreach (AudioSource source in objects)
			{
				if (source != null)
				{
					if (source.enabled && source.isPlaying)
					{
						audioSourceComponents.Add(source);
						source.Pause();
					}
				}
			}
		}
		else
		{
			//解除
			//一フレーム待たないといけない。
			yield return 0;
			
			foreach (Animation anim in animationComponents)
			{
				anim.enabled = true;
			}
			
			foreach (AudioSource source in audioSourceComponents)
			{
				source.Play();
			}
			
			// Only the animation list is cleared; the audio list stays until the next pause
			// replaces it.
			animationComponents = null;
		}
	}
	
	void UpdateDifficulty ()
	{
		
	}
}
