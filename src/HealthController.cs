using UnityEngine;

/// <summary>
/// Health of a player or an enemy. It must come before their own script on the object, so that
/// their OnHit sees the health after the hit.
/// </summary>
public class HealthController : MonoBehaviour {
	public float maxHealth = 100;
	public float health;
	public float hitDamage = 10;
	
	void Start () {
		// Read at Start, so a maxHealth set right after Instantiate counts.
		health = maxHealth;
	}
	
	void OnHit (RayAndHit rayAndHit){
		health -= hitDamage;
		if(health < 0){
			health = 0;
		}
	}
}
