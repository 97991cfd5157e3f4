using UnityEngine;

/// <summary>
/// The ray of a hit and what it met, passed with OnHit.
/// </summary>
public class RayAndHit {
	public Ray ray;
	public RaycastHit hit;
	
	public RayAndHit(){
	}
	
	public RayAndHit(Ray ray, RaycastHit hit){
		this.ray = ray;
		this.hit = hit;
	}
}
