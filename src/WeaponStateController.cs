using UnityEngine;

/// <summary>
/// Fires the weapon on this object, sending OnFire once every my_shotTime seconds while the fire
/// button is held.
/// </summary>
public class WeaponStateController : MonoBehaviour {
	public float my_shotTime = 0.6f;
	private float _shotWait;
	
	void Start () {
		GameData.update_dataToChara(this);
	}
	
	void Update () {
		_shotWait -= Time.deltaTime;
		if(Input.GetMouseButton(0) && _shotWait <= 0){
			_shotWait = my_shotTime;
			SendMessage("OnFire");
		}
	}
}
