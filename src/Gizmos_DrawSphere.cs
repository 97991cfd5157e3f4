using UnityEngine;

public class Gizmos_DrawSphere : MonoBehaviour {
	public float size=1;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	/// <summary>
	/// Shows the radius only while the object is selected in the editor.
	/// </summary>
	void OnDrawGizmosSelected() {
        Gizmos.color = Color.yellow;
        Gizmos.DrawSphere(transform.position,size);
    }
}
