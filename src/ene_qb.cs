/*
 * Extends the melee enemy into a boss that also fires an aimed fireball every two seconds and
 * spawns helper enemies every ten seconds. Its death triggers the stage-clear prefab, the BGM
 * change and the removal of remaining ene02 enemies.
 */
using UnityEngine;

public class ene_qb : ene04 {
	public fireball _fireball;
	public GameObject _Prefab_stageClear;
	
	
	public GameObject[] _Prefab_ene;
	private float _shotTime;
	private float _shotAddY = 0.5f;
	private float _eneCreateTime;
	private const int ENE_CREATE_TIME = 10;
	
	private const int SHOT_TIME = 2;
	private Camera _camera;
	private int _initEneCount;
	protected void Start () {
		base.Start ();
		_camera = GameObject.FindGameObjectWithTag("MainCamera").camera;
	}
	protected void FixedUpdate () {
		
		// The base movement runs first; its pause check returns only from the base method, so the
		// check is repeated here before the timers.
		base.FixedUpdate ();
		
		if (Time.deltaTime == 0 || Time.timeScale == 0) return;
		
		_shotTime += Time.deltaTime;
		if (_shotTime > SHOT_TIME) {
			_shotTime = 0;
			shot1();
		}
		
		_eneCreateTime += Time.deltaTime;
		if (_eneCreateTime > ENE_CREATE_TIME) {
			_eneCreateTime = 0;
			create_enemy();
		}
		
		
	}
	
	private void create_enemy(){
		
		int _outside_one_ene_limit = 3;
		GameObject[] _gos = GameObject.FindGameObjectsWithTag ("bosu_out_ene");
		// The first group spawns while at most three helpers carry its tag, so up to four can be
		// alive; its prefab cycles through indices 0, 1 and 2 of _Prefab_ene.
		if(_gos.Length <= _outside_one_ene_limit){
			GameObject _go = Instantiate (_Prefab_ene [_initEneCount], transform.position, Quaternion.identity) as GameObject;
			// Spawned helpers get maxHealth 10 and the tag that the count above depends on.
			_go.GetComponent<HealthController>().maxHealth = 10.0f;
			_go.tag = "bosu_out_ene";
			_initEneCount++;
			if(_initEneCount >= _outside_one_ene_limit){
				_initEneCount = 0; 
			}
		}
		
		int _outside_two_ene_limit = 3;
		GameObject[] _gos2 = GameObject.FindGameObjectsWithTag ("bosu_out_ene_2");
	
		
		// The second group uses index 3, so _Prefab_ene needs at least four entries; it has the
		// same limit under its own tag.
		if(_gos2.Length <= _outside_two_ene_limit){
			GameObject _go2 = Instantiate (_Prefab_ene [3], transform.position, Quaternion.identity) as GameObject;
			_go2.GetComponent<HealthController>().maxHealth = 10.0f;
			_go2.tag = "bosu_out_ene_2";
		}
		
	}
	
	protected void shot1(){
		Vector3 _shotDir = transform.position - _player.transform.position;
		_shotDir.Normalize();
		shot1(_shotDir);
	}
	
	protected void shot1(Vector3 direction){
		// Same as the ranged enemy's shot, but with no attack animation and a 0.5 height offset.
		Vector3 _initPos = transform.position;
		_initPos.y += _shotAddY;
		
		fireball _prefab = Instantiate(_fireball, _initPos, Quaternion.identity) as fireball;
		_prefab.gameObject.GetComponent<CameraFacingBillboard>().m_Camera = _camera;
		_prefab._player = _player;
		_prefab.vAddDir = -direction * 0.1f;
		_prefab._destroyDist = _showDist;
	}
	
	protected void OnHit (RayAndHit rayAndHit){
		_EnemyProgressbar.healthController = _HealthController;
		
		if(_HealthController.health <= 0){
			transform.SendMessage ("OnDropItem");
			Detonator _det = Instantiate(_Detonator, transform.position, Quaternion.identity) as Detonator;
			Destroy(_det.gameObject, _det.destroyTime);
			
			Instantiate(_Prefab_stageClear, GameObject.Find ("Prefab_stageClear_point").transform.position, Quaternion.identity);
			GameObject.Find("BGM").GetComponent<bgm>().playBGM (-1);
			DestroyAllEne02();
			Destroy(gameObject);
		}
	}
	
	protected void DestroyAllEne02(){
		
		Object[] _objs = FindObjectsOfType (typeof(ene02));
		for (int i=0; i<_objs.Length; i++) {
			// Only ene02 components on objects whose name begins with "Prefab_ene" are removed.
			if(_objs[i].name.IndexOf ("Prefab_ene") == 0){
				Destroy ((_objs[i] as Component).gameObject);
				Destroy (_objs[i]);
			}
		}
	}
}
