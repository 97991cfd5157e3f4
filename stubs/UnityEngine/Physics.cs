// Stand-in for the Unity engine: rays against box colliders, trigger entries and rigidbody moves;
// no gravity and no collisions.
using System.Collections.Generic;

namespace UnityEngine {
	public class Physics {
		private static HashSet<KeyValuePair<Collider, Collider>> _overlaps = new HashSet<KeyValuePair<Collider, Collider>>();

		/// <summary>
		/// The nearest collider on the mask's layers; the default leaves out Ignore Raycast.
		/// </summary>
		public static bool Raycast (Ray ray, out RaycastHit hitInfo, float distance, int layerMask = ~(1 << 2)) {
			hitInfo = new RaycastHit();
			bool found = false;
			foreach (Collider c in colliders()) {
				float d;
				if ((layerMask & (1 << c.gameObject.layer)) == 0 || !c.cast(ray, out d) || d > distance) continue;
				if (found && d >= hitInfo.distance) continue;
				found = true;
				hitInfo.collider = c;
				hitInfo.transform = c.transform;
				hitInfo.distance = d;
				hitInfo.point = ray.origin + ray.direction * d;
			}
			return found;
		}

		static List<Collider> colliders () {
			List<Collider> found = new List<Collider>();
			foreach (GameObject go in Host.scene) {
				if (!go.active) continue;
				foreach (Component c in go.components) {
					if (c is Collider) found.Add((Collider)c);
				}
			}
			return found;
		}

		/// <summary>
		/// One fixed step: rigidbodies move by their velocity, then each collider that starts to
		/// overlap a trigger sends OnTriggerEnter to both objects.
		/// </summary>
		internal static void step () {
			foreach (GameObject go in Host.scene) {
				Rigidbody body = go.rigidbody;
				if (go.active && body != null) go.transform.position += body.velocity * Time.deltaTime;
			}
			List<Collider> all = colliders();
			HashSet<KeyValuePair<Collider, Collider>> overlaps = new HashSet<KeyValuePair<Collider, Collider>>();
			foreach (Collider trigger in all) {
				if (!trigger.isTrigger) continue;
				foreach (Collider other in all) {
					if (other.gameObject == trigger.gameObject || !trigger.overlaps(other)) continue;
					KeyValuePair<Collider, Collider> pair = new KeyValuePair<Collider, Collider>(trigger, other);
					overlaps.Add(pair);
					if (_overlaps.Contains(pair)) continue;
					trigger.gameObject.SendMessage("OnTriggerEnter", other, SendMessageOptions.DontRequireReceiver);
					other.gameObject.SendMessage("OnTriggerEnter", trigger, SendMessageOptions.DontRequireReceiver);
				}
			}
			_overlaps = overlaps;
		}
	}
}
