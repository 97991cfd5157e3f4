/*
 * Moves a projectile by a fixed step each physics update. It hits the player within 0.5 units of a
 * point one unit above them, and it vanishes after its range or after the first obstacle found by
 * a raycast at spawn.
 */
using UnityEngine;

public class fireball : MonoBehaviour {
	public Vector3 vAddDir;
	public GameObject _player;
	LayerMask mask;
	Vector3 _vstartPos;
	private float shotAddY = 1;
	public float _destroyDist = 100;
	private float _vdestroyDist = -1;
	
	private void Start () {
		
		// The mask drops the Enemy and Ignore Raycast layers, so the obstacle ray ignores them.
		mask = 1 << LayerMask.NameToLayer ("Enemy");
		mask = mask | 1 << (LayerMask.NameToLayer("Ignore Raycast") & 31);
		mask = ~mask;
		
		_vstartPos = transform.position;
		
		Vector3 _dir = vAddDir;
		_dir.Normalize();
		Ray ray = new Ray(transform.position, _dir);
        RaycastHit raycastHit;
        // Start runs after the spawner has set vAddDir and _destroyDist, so the ray follows the
        // flight path. A hit at distance 5 removes the ball after five units instead of the full
        // range.
        if( Physics.Raycast( ray, out raycastHit, _destroyDist, mask ) ){
			_vdestroyDist = raycastHit.distance;
			
		}else{
			_vdestroyDist = -1;
		}
	}
	
	private void FixedUpdate () {
		transform.position += vAddDir;
		Vector3 _playerPos = _player.transform.position;
		_playerPos.y += shotAddY;
		float _distance = Vector3.Distance(_playerPos, transform.position);
		
		if(_distance < 0.5f){
			_player.transform.root.gameObject.SendMessage ("OnHit", new RayAndHit (), SendMessageOptions.DontRequireReceiver);
			Destroy(gameObject);
		}
		
		
		///destroy a 障害物アリ
		float _dist2 = Vector3.Distance (transform.position, _vstartPos);
		if(_dist2 > _destroyDist){
			Destroy(gameObject);
		}else if(_vdestroyDist > 0){
			if(_dist2 > _vdestroyDist){
				Destroy(gameObject);
			}
		}
		
	}
}
