/*
 * Adds to ene02 by spawning tagged _Prefab_ene04 copies once 5 seconds have built up, one per
 * physics step while fewer than three exist; reaching three resets the timer.
 */
using UnityEngine;

public class boss01 : ene02 {
	
	public   GameObject _Prefab_ene04;
	float _initene04Time;
	int MAX_SUB_ENEMY = 3;//子ネミー最大数
	
	
	
	protected   void FixedUpdate() {	
		base.FixedUpdate();
		
		if(Time.deltaTime==0||Time.timeScale==0){return;}//Pause中はデルタタイムが0になって処理がとまる修正
		
		
		_initene04Time +=Time.deltaTime;
		if(_initene04Time>5 ){
			GameObject[] _ene04 = GameObject.FindGameObjectsWithTag("bosu_out_ene");
			if(_ene04.Length<MAX_SUB_ENEMY){
			GameObject _subEnemy = (GameObject)Instantiate(_Prefab_ene04, transform.position, Quaternion.identity);
			_subEnemy.tag="bosu_out_ene";
			}else{
				_initene04Time=0;
			}
		}
	}
	
}
