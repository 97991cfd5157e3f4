/*
 * Runs a melee enemy that shrinks away while the player is beyond _showDist. In range, it cycles
 * through turning toward the player, walking at them and idling, and strikes when within 1.1
 * units. FixedUpdate recomputes visibility each step, then advances the _state machine and calls
 * attack; OnHit destroys the enemy at zero health.
 */
using UnityEngine;

public class ene04 : MonoBehaviour {
	
	protected GameObject _player;
	protected EnemyProgressbar _EnemyProgressbar;
	protected HealthController _HealthController;
	public Detonator _Detonator;
	protected int _state;
	protected Vector3 _voldDir;
	protected float _fLerp;
	protected float _attackTime;
	
	public float _showDist = 20;
	
	protected Vector3 _defScale;
	protected Vector3 _vHidePosition;
	
	
	protected float _moveTime = -1;
	protected bool _bHide = true;
	protected void Start () {
		_player = GameObject.FindGameObjectWithTag("Player");
		_HealthController = GetComponent<HealthController>();
		_EnemyProgressbar = GameObject.Find("Controller").GetComponent<EnemyProgressbar>();
		
		_defScale = transform.localScale;
		_vHidePosition = transform.position;
		
		if (this.rigidbody){
			this.rigidbody.freezeRotation = true;
		}
	}
	protected void FixedUpdate () {
		if (Time.deltaTime == 0 || Time.timeScale == 0) return;
		
		float _distance = Vector3.Distance(_player.transform.position, transform.position);
		_bHide = (_distance > _showDist);
		
		// While hidden, gravity is off and the scale is 0.0001. The position is stored only on the
		// step the enemy first hides, detected by the scale not yet being 0.0001.
		if(_bHide == true){
			rigidbody.useGravity = false;
			if(transform.localScale.x != 0.0001f){
				_vHidePosition = transform.position;
			}
			transform.localScale = Vector3.one * 0.0001f;
		}else{
			rigidbody.useGravity = true;
			// On reappearing, the stored position and the default scale are restored once.
			if(transform.localScale.x == 0.0001f){
				transform.position = _vHidePosition;
				transform.localScale = _defScale;
			}
		}
		
		if (_bHide == false) {
			Vector3 _vDir = (_player.transform.position - this.transform.position);
			_vDir.Normalize ();
		
			// State 0 stores the current facing; 1 blends the facing toward the player over about
			// one second; 2 pushes toward the player with force 10 for two seconds; 3 idles two
			// seconds, then returns to 0.
			switch (_state) {
			case 0:
				_voldDir = transform.forward;
				_fLerp = 0;
				_state++;
				break;
			case 1:
				animation.Play ("idle");
				Vector3 _tmpDir = Vector3.Lerp (_voldDir, _vDir, _fLerp);
				transform.LookAt (transform.position + _tmpDir, Vector3.up);
				_fLerp += Time.deltaTime;
				if (_fLerp > 1.0f) {
					_fLerp = 0;
					_state++;
					_moveTime = 0;
				}
				break;
			case 2:
				animation.Play ("walk");
				_moveTime += Time.deltaTime;
				rigidbody.AddForce (_vDir * 10);
				if (_moveTime > 2) {
					_state++;
					_moveTime = 0;
				}
				break;
			case 3:
				animation.Play ("idle");
				_moveTime += Time.deltaTime;
				if (_moveTime > 2) {
					_state = 0;
					_moveTime = 0;
				}
				break;
			}
			attack ();
		}
	}
	
	protected void attack(){
		float _distance = Vector3.Distance(_player.transform.position, transform.position);
		_attackTime -= Time.deltaTime;
		// A strike needs a distance under 1.1 and a lapsed cooldown. It sends OnHit to the
		// player's root, resets the cooldown to two seconds and restarts the cycle at state 0.
		if (_distance < 1.1 && _attackTime < 0) {
			_attackTime = 2f;
			_player.transform.root.gameObject.SendMessage ("OnHit", new RayAndHit (), SendMessageOptions.DontRequireReceiver);
			_state = 0;
		}
	}
	
	protected void OnHit (RayAndHit rayAndHit){
		_EnemyProgressbar.healthController = _HealthController;
		if(_HealthController.health <= 0){
			transform.SendMessage ("OnDropItem");
			Detonator _det = Instantiate(_Detonator, transform.position, Quaternion.identity) as Detonator;
			Destroy(_det.gameObject, _det.destroyTime);
			Destroy(gameObject);
		}
	}
	
}
