// Stand-in for the Unity engine: a body of mass 1 that keeps its velocity.
namespace UnityEngine {
	public class Rigidbody : Component {
		public Vector3 velocity;
		public bool freezeRotation;
		public bool useGravity = true;

		public void AddForce (Vector3 force) {
			velocity += force * Time.deltaTime;
		}
	}
}
