// Stand-in for the Unity engine: place, turn and size of an object, and its children.
using System.Collections.Generic;

namespace UnityEngine {
	public class Transform : Component {
		public Quaternion rotation = Quaternion.identity;
		public Vector3 localScale = Vector3.one;
		internal List<Transform> children = new List<Transform>();
		private Vector3 _position;
		private Transform _parent;

		/// <summary>
		/// Moving an object moves its children with it.
		/// </summary>
		public Vector3 position {
			get { return _position; }
			set {
				Vector3 moved = value - _position;
				_position = value;
				foreach (Transform child in children) child.position += moved;
			}
		}

		public Transform parent {
			get { return _parent; }
			set {
				if (_parent != null) _parent.children.Remove(this);
				_parent = value;
				if (value != null) value.children.Add(this);
			}
		}

		public Transform root { get { return _parent == null ? this : _parent.root; } }
		public Vector3 forward { get { return rotation * Vector3.forward; } }

		public void LookAt (Vector3 worldPosition, Vector3 worldUp) {
			rotation = Quaternion.LookRotation(worldPosition - _position, worldUp);
		}

		public void Rotate (Vector3 axis, float angle) {
			rotation = rotation * Quaternion.AngleAxis(angle, axis);
		}

		/// <summary>
		/// Turns by angle radians about a world axis through the object, as the old overload does.
		/// </summary>
		public void RotateAround (Vector3 axis, float angle) {
			rotation = Quaternion.AngleAxis(angle / Mathf.Deg2Rad, axis) * rotation;
		}
	}
}
