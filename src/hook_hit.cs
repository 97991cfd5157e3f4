/*
 * Forwards each OnHit message it receives to the _tgt object.
 */
using UnityEngine;

public class hook_hit: MonoBehaviour
{

	public GameObject _tgt;
	
	protected void OnHit(RayAndHit rayAndHit){
			_tgt.SendMessage("OnHit", rayAndHit);
	}
}
