/*
 * Adds random drifting to the ranged enemy: while visible, it faces the player and gets a random
 * push every two seconds, then runs the base hide, scale and shooting step.
 */
using UnityEngine;

public class ene03 : ene02 {
	
	private float _moveTime;

	protected void Start () {
		base.Start ();
	}
	
	protected void FixedUpdate () {
		if (Time.deltaTime == 0 || Time.timeScale == 0) return;
		
		if (_bHide == false) {
			_moveTime += Time.deltaTime;
			
			transform.LookAt (_player.transform.position, Vector3.up);
			
			if(_moveTime > 2.0f){
				_moveTime = 0.0f;
				// Each random component is 0 to 1. After normalizing and subtracting 0.5, e.g.
				// (1,0,0) becomes (0.5,-0.5,-0.5) before the ×500 force.
				Vector3 _push = new Vector3(Random.value, Random.value, Random.value);
				_push.Normalize();
				_push -= Vector3.one * 0.5f;
				
				rigidbody.AddForce(_push * 500);
			}
		}
		
		base.FixedUpdate();
	}
}
