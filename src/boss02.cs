/*
 * Like boss01, spawns tagged sub-enemies at its position, but after 2 seconds and cycling through
 * three prefabs.
 */
using UnityEngine;

public class boss02 : ene02 {
	public   GameObject _Prefab_ene05_00;
	public   GameObject _Prefab_ene05_01;
	public   GameObject _Prefab_ene05_02;
	float _initEneTime=0;
	int _initEneCount =0;
	public   int _maxCreateEne05 =4;
	
	protected   void FixedUpdate() {	
		base.FixedUpdate();
		
		if(Time.deltaTime==0||Time.timeScale==0){return;}//Pause中はデルタタイムが0になって処理がとまる修正
		
		
		_initEneTime +=Time.deltaTime;
		if(_initEneTime>2 ){
			GameObject[] _enemys = GameObject.FindGameObjectsWithTag("bosu_out_ene");
			// Spawning goes on while the tagged count is at most _maxCreateEne05, so up to one
			// more than that can exist. The timer is not reset while spawning, so one spawns per
			// physics step.
			if(_enemys.Length<=_maxCreateEne05){
				GameObject _subEnemy =null;
			
			// _initEneCount runs 0, 1, 2 and wraps, picking the prefab; after 02 comes 00 again.
			switch(_initEneCount){
				case 0:
					 _subEnemy = (GameObject)Instantiate(_Prefab_ene05_00, transform.position, Quaternion.identity);
					break;
				case 1:
					 _subEnemy = (GameObject)Instantiate(_Prefab_ene05_01, transform.position, Quaternion.identity);
					break;
				case 2:
					_subEnemy = (GameObject)Instantiate(_Prefab_ene05_02, transform.position, Quaternion.identity);
					break;
			}
				_initEneCount++;
				if(_initEneCount>2){
					_initEneCount =0;
				}
			_subEnemy.tag="bosu_out_ene";
			}else{
				_initEneTime=0;
			}
		}
	}
}
