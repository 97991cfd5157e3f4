/*
 * Drives a ranged enemy that hides while the player is farther than _showDist. Once the player is
 * in range, it grows back to full size, faces the player and fires fireballs on a one-second
 * timer. FixedUpdate handles the hide/show scaling and the timer, shot1 and shot2 spawn and set up
 * fireball instances, and OnHit removes the enemy when its HealthController shows no health left.
 * A boss instance (_bosu) also spawns the stage-clear prefab, changes the BGM and clears the
 * remaining enemies when it dies.
 */
using UnityEngine;

public class ene02 : MonoBehaviour {
	
	protected GameObject _player;
	
	public Detonator _Detonator;
	public fireball _fireball;
	protected EnemyProgressbar _EnemyProgressbar;
	protected HealthController _HealthController;
	
	public enum SHOT_TIPE{
		ONE,
		RROUND_9,
		RROUND_24,
	}
	public SHOT_TIPE _shotType = SHOT_TIPE.ONE;
	
	private float _shotTime = 0;
	private float _shotAddY = 1f;
	private Camera _camera;
	
	public float _showDist = 20;
	
	private float _lerpScaleTime = 0;
	private Vector3 _defScale;
	public bool _bosu;
	public GameObject _Prefab_stageClear;
	protected void Start () {
		_player = GameObject.FindGameObjectWithTag("Player");
		_HealthController = GetComponent<HealthController>();
		_camera = GameObject.FindGameObjectWithTag("MainCamera").camera;
		_EnemyProgressbar = GameObject.Find("Controller").GetComponent<EnemyProgressbar>();
		
		// The inspector scale is kept so the grow/shrink lerp can return to it; the hidden scale
		// is 0.0001, not zero.
		_defScale = this.gameObject.transform.localScale;
			if (this.rigidbody)
				this.rigidbody.freezeRotation = true;
		
		_vHidePosition = this.transform.position;
	}
	
	private Vector3 _vHidePosition;
	protected bool _bHide = false;
	
	protected void FixedUpdate () {
		// Skips all work while paused or on a zero-length step, so neither the scale lerp nor the
		// shot timer advances.
		if (Time.deltaTime == 0 || Time.timeScale == 0) return;
		if (_player == null) return;
		
		float _distance = Vector3.Distance(transform.position, _player.transform.position);
		
		// Out of range, _lerpScaleTime counts down at one unit per second and drives the lerp from
		// full toward near-zero scale, so shrinking from full size takes up to one second. The
		// position is pinned to the last in-range spot, and the shot timer does not run.
		if (_distance > _showDist) {
			_lerpScaleTime-=Time.deltaTime;
			if(_lerpScaleTime < 0.0f){
				_lerpScaleTime = 0.0f;
			}
			gameObject.transform.localScale = Vector3.Lerp (Vector3.one * 0.0001f, _defScale, _lerpScaleTime);
			transform.position = _vHidePosition;
			_bHide = true;
			return;
		}
		_bHide = false;
		// Records the latest in-range position, which is the spot the enemy is held at while
		// hidden.
		_vHidePosition = this.transform.position;
		
		if(_lerpScaleTime < 1.0f){
			_lerpScaleTime+=Time.deltaTime;
			if(_lerpScaleTime > 1.0f){
				_lerpScaleTime = 1.0f;
			}
			gameObject.transform.localScale = Vector3.Lerp (Vector3.one * 0.0001f, _defScale, _lerpScaleTime);
		}
		
		lookat();
		
		// Fires once _shotTime passes one second: one aimed ball, plus a ring of 9 or 24 for the
		// ring types. The timer then resets to zero and only advances while the enemy is visible.
		_shotTime += Time.deltaTime;
		if (_shotTime > 1.0f) {
			shot1();
			switch(_shotType){
			case SHOT_TIPE.ONE:
				break;
			case SHOT_TIPE.RROUND_9:
				shot2(9);
				break;
			case SHOT_TIPE.RROUND_24:
				shot2(24);
				break;
			default:
				break;
			}
			
			_shotTime = 0;
		}
	}
	
	protected void lookat(){
		transform.LookAt (_player.transform.position, Vector3.up);
	}
	
	/// <summary>
	/// The helper object turns by 360/bunkatu degrees before each ball (in radians, as this overload
	/// takes), so the ring is evenly spread (40 degrees apart for 9, 15 for 24); the helper is
	/// removed once the ring is fired.
	/// </summary>
	protected void shot2(int bunkatu){
		GameObject _go = new GameObject ();
		for (int i=0; i<bunkatu; i++) {
			_go.transform.RotateAround(Vector3.up, 360/bunkatu * Mathf.Deg2Rad);
			Vector3 _shotDir = _go.transform.forward;
			_shotDir.Normalize();
			shot1(_shotDir);
		}
		Destroy(_go);
	}
	
	protected void shot1(){
		// The vector points from the player to the enemy; shot1(Vector3) negates it, so the ball
		// travels toward the player.
		Vector3 _shotDir = transform.position - _player.transform.position;
		_shotDir.Normalize();
		shot1(_shotDir);
	}
	
	protected void shot1(Vector3 direction){
		if(animation["attack"] != null){
			animation.Play ("attack");
		}
		
		Vector3 _initPos = transform.position;
		// The ball spawns _shotAddY above the enemy's pivot.
		_initPos.y += _shotAddY;
		
		fireball _prefab = Instantiate(_fireball, _initPos, Quaternion.identity) as fireball;
		// The ball moves vAddDir each physics step, 0.1 units toward the player here, and is
		// removed once it has travelled more than _showDist.
		_prefab.gameObject.GetComponent<CameraFacingBillboard>().m_Camera = _camera;
		_prefab._player = _player;
		_prefab.vAddDir = -direction * 0.1f;
		_prefab._destroyDist = _showDist;
	}
	
	protected void OnHit (RayAndHit rayAndHit){
		// Any hit points the shared progress bar at this enemy's health.
		_EnemyProgressbar.healthController = _HealthController;
		
		// On death, OnDropItem is sent to this object's scripts, and the explosion effect is
		// destroyed after its own destroyTime.
		if(_HealthController.health <= 0){
			transform.SendMessage ("OnDropItem");
			Detonator _det = Instantiate(_Detonator, transform.position, Quaternion.identity) as Detonator;
			Destroy(_det.gameObject, _det.destroyTime);
			
			if(_bosu == true){
				Instantiate(_Prefab_stageClear, GameObject.Find ("Prefab_stageClear_point").transform.position, Quaternion.identity);
				GameObject.Find("BGM").GetComponent<bgm>().playBGM (-1);
				DestroyAllEne();
			}
		
			Destroy(gameObject);
		}
	}
	
	protected void DestroyAllEne(){
		DestroyAllEne(typeof(ene01));
		DestroyAllEne(typeof(ene02));
		DestroyAllEne(typeof(ene03));
		DestroyAllEne(typeof(ene04));
	}
	
	protected void DestroyAllEne(System.Type type){
		
		Object[] _objs = FindObjectsOfType (type);
		for (int i=0; i<_objs.Length; i++) {
			// Only objects whose name begins with "Prefab_ene" are removed; both the game object
			// and the found component are destroyed.
			if(_objs[i].name.IndexOf ("Prefab_ene") == 0){
				Destroy ((_objs[i] as Component).gameObject);
				Destroy (_objs[i]);
			}
		}
	}
	
}
