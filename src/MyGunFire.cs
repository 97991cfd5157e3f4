/*
 * On fire, casts a ray up to 1000 units from aimPivot toward aimTarget, skipping its own layer and
 * Ignore Raycast, and sends OnHit with the ray and hit to whatever it strikes.
 */
using UnityEngine;

public class MyGunFire : ExecutionOrderBehaviour {

	public Transform aimPivot;
	public Transform aimTarget;
	public float effect = 1f;
	LayerMask mask;

	void Start()
	{
		mask = 1 << gameObject.layer;
		mask |= 1 << LayerMask.NameToLayer("Ignore Raycast");
		mask = ~mask;
	}

	void OnFire()
	{
		Vector3 dir = (aimTarget.position - aimPivot.position);
		dir.Normalize();
		
		var ray = new Ray(aimPivot.position, dir);
		
		RaycastHit hit;
		if (Physics.Raycast(ray, out hit, 1000f, mask))
		{
			hit.transform.SendMessage("OnHit", new RayAndHit(ray, hit), SendMessageOptions.DontRequireReceiver);
		}
	
	}

}
