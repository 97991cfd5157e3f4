// Stand-in for the Unity engine: a box collider, sized by its object's localScale, without turning.
using System;

namespace UnityEngine {
	public class Collider : Component {
		public Vector3 center;
		public Vector3 size = Vector3.one;
		public bool isTrigger;

		void bounds (out Vector3 min, out Vector3 max) {
			Vector3 scale = transform.localScale;
			Vector3 middle = transform.position + Vector3.Scale(center, scale);
			Vector3 half = Vector3.Scale(size, scale) / 2;
			min = middle - half;
			max = middle + half;
		}

		internal bool overlaps (Collider other) {
			Vector3 min, max, otherMin, otherMax;
			bounds(out min, out max);
			other.bounds(out otherMin, out otherMax);
			for (int i = 0; i < 3; i++) {
				if (max[i] < otherMin[i] || otherMax[i] < min[i]) return false;
			}
			return true;
		}

		/// <summary>
		/// The distance along the ray to the box, from outside it.
		/// </summary>
		internal bool cast (Ray ray, out float distance) {
			Vector3 min, max;
			bounds(out min, out max);
			float near = 0;
			float far = float.MaxValue;
			distance = 0;
			for (int i = 0; i < 3; i++) {
				float o = ray.origin[i];
				float d = ray.direction[i];
				if (Math.Abs(d) < 1e-6f) {
					if (o < min[i] || o > max[i]) return false;
					continue;
				}
				float a = (min[i] - o) / d;
				float b = (max[i] - o) / d;
				near = Math.Max(near, Math.Min(a, b));
				far = Math.Min(far, Math.Max(a, b));
				if (near > far) return false;
			}
			distance = near;
			return true;
		}
	}
}
