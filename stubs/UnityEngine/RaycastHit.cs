// Stand-in for the Unity engine: what a ray met.
namespace UnityEngine {
	public struct RaycastHit {
		public Transform transform;
		public float distance;
		public Vector3 point;
		public Collider collider;
	}
}
