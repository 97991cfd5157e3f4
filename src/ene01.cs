/*
 * Adds to ene03 so that a hit leaving health at 0 or less drops items, plays a Detonator removed
 * after its destroyTime, spawns _Prefab_bosu01 at _bosu_position and destroys this enemy. Each hit
 * first sets _EnemyProgressbar to this enemy's health controller.
 */
using UnityEngine;

public class ene01 : ene03 {

	
	public   GameObject _Prefab_bosu01;
	public   GameObject _bosu_position;

	protected  void OnHit (RayAndHit rayAndHit){//被ヒットを開始する。
		//ゲージを増やす。
		_EnemyProgressbar.healthController = this._HealthController;
		if(_HealthController.health<=0){
			//アイテムを落とす。１ｕｐキノコ
			
			transform.SendMessage("OnDropItem");

			//爆発
			Detonator detonator = (Detonator)Instantiate(this._Detonator, transform.position, Quaternion.identity);

			Destroy(detonator.gameObject, detonator.destroyTime);

			//次のブロックボスを起動する？
			GameObject.Instantiate( _Prefab_bosu01,_bosu_position.transform.position, Quaternion.identity);
			//消えちゃう
			Destroy(gameObject);

		}
	}


}
