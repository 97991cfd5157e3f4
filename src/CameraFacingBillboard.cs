using UnityEngine;

/// <summary>
/// Keeps the object turned the way m_Camera looks.
/// </summary>
public class CameraFacingBillboard : MonoBehaviour {
	public Camera m_Camera;
	
	void Update () {
		transform.LookAt(transform.position + m_Camera.transform.rotation * Vector3.forward, m_Camera.transform.rotation * Vector3.up);
	}
}
