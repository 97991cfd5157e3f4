// Stand-in for the Unity engine: the base of every engine object, with copying, removal and lookup.
using System;
using System.Collections.Generic;

namespace UnityEngine {
	public class Object {
		internal bool _destroyed;
		public virtual string name { get; set; }

		/// <summary>
		/// Copies a GameObject, or a component's GameObject, with its components and children into the
		/// scene; for a component it returns the copy's component of that type.
		/// </summary>
		public static Object Instantiate (Object original, Vector3 position, Quaternion rotation) {
			Component component = original as Component;
			GameObject source = component != null ? component.gameObject : (GameObject)original;
			GameObject go = copy(source, null);
			go.name += "(Clone)";
			go.transform.position = position;
			go.transform.rotation = rotation;
			if (component == null) return go;
			return go.components[source.components.IndexOf(component)];
		}

		static GameObject copy (GameObject source, Transform parent) {
			GameObject go = new GameObject(source.name);
			go.tag = source.tag;
			go.layer = source.layer;
			go.active = source.active;
			go.transform.position = source.transform.position;
			go.transform.rotation = source.transform.rotation;
			go.transform.localScale = source.transform.localScale;
			go.transform.parent = parent;
			foreach (Component c in source.components) {
				Component clone = (Component)c.MemberwiseClone();
				clone.gameObject = go;
				clone._started = false;
				go.components.Add(clone);
			}
			foreach (Transform child in source.transform.children) copy(child.gameObject, go.transform);
			return go;
		}

		/// <summary>
		/// The object goes at the end of the frame in which t seconds of scaled time have passed.
		/// </summary>
		public static void Destroy (Object obj, float t = 0) {
			Host._destroys[obj] = t;
		}

		/// <summary>
		/// Components of the type on active scene objects, in an array of that element type.
		/// </summary>
		public static Object[] FindObjectsOfType (Type type) {
			List<Object> found = new List<Object>();
			foreach (GameObject go in Host.scene) {
				if (!go.active) continue;
				foreach (Component c in go.components) {
					if (type.IsInstanceOfType(c)) found.Add(c);
				}
			}
			Array result = Array.CreateInstance(type, found.Count);
			Array.Copy(found.ToArray(), result, found.Count);
			return (Object[])result;
		}

		internal virtual void remove () {
			_destroyed = true;
		}

		public static implicit operator bool (Object o) {
			return (object)o != null && !o._destroyed;
		}

		public static bool operator == (Object a, Object b) {
			if (!a || !b) return !a && !b;
			return (object)a == (object)b;
		}

		public static bool operator != (Object a, Object b) {
			return !(a == b);
		}

		public override bool Equals (object o) {
			return base.Equals(o);
		}

		public override int GetHashCode () {
			return base.GetHashCode();
		}
	}
}
