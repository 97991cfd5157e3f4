/*
 * Switches the attached audio source between two clips by index: -1 disables and stops it, 0 or 1
 * plays that clip, and other values only enable or disable it.
 */
using UnityEngine;

/// <summary>
/// bgm.　シーンごとにつけるのはどうなの？
/// </summary>
public class bgm : MonoBehaviour {
	public AudioClip _AudioClip00;
	public AudioClip _AudioClip01;
	
	/// <summary>
	/// かいし.
	/// 名前が何故かUnityのStart()と競合してイベントが起こらない。
	/// </summary>
	void Start_ () {
		
	}
	public void playBGM(int ino){
		if(ino<0){
			audio.enabled =false;
		}else{
			audio.enabled =true;
		}

		switch(ino){
		case -1:
			audio.Stop();
			break;
		case 0:
			audio.clip = _AudioClip00;
			audio.Play();
			break;
		case 1:
			audio.clip = _AudioClip01;
			audio.Play();
			break;
		default:
			break;
		}
	}
}
