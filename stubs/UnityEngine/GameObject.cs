// Stand-in for the Unity engine: an object of the scene and its components.
using System.Collections.Generic;

namespace UnityEngine {
	public class GameObject : Object {
		/// <summary>
		/// Any string is kept here, unlike Unity, which throws when setting a tag that is not
		/// defined.
		/// </summary>
		public string tag = "Untagged";
		public int layer;
		public bool active = true;
		public Transform transform;
		internal List<Component> components = new List<Component>();

		public GameObject () : this("New Game Object") {
		}

		public GameObject (string name) {
			this.name = name;
			transform = new Transform();
			transform.gameObject = this;
			Host.scene.Add(this);
		}

		public Camera camera { get { return GetComponent<Camera>(); } }
		public Rigidbody rigidbody { get { return GetComponent<Rigidbody>(); } }
		public Animation animation { get { return GetComponent<Animation>(); } }
		public AudioSource audio { get { return GetComponent<AudioSource>(); } }

		public T GetComponent<T> () where T : Component {
			foreach (Component c in components) {
				if (c is T) return (T)c;
			}
			return null;
		}

		/// <summary>
		/// No Awake or OnEnable runs here, unlike Unity, which calls Awake at once.
		/// </summary>
		public T AddComponent<T> () where T : Component, new() {
			T c = new T();
			c.gameObject = this;
			components.Add(c);
			return c;
		}

		/// <summary>
		/// Calls the method on each component in the order they were added, with the value where the
		/// method takes one.
		/// </summary>
		public void SendMessage (string methodName, object value = null, SendMessageOptions options = SendMessageOptions.RequireReceiver) {
			bool received = false;
			foreach (Component c in components.ToArray()) {
				if (Host.method(c.GetType(), methodName) == null) continue;
				received = true;
				Host.call(c, methodName, value);
			}
			if (!received && options == SendMessageOptions.RequireReceiver) {
				Debug.Log("SendMessage " + methodName + " has no receiver!");
			}
		}

		public static GameObject Find (string name) {
			foreach (GameObject go in Host.scene) {
				if (go.active && go.name == name) return go;
			}
			return null;
		}

		public static GameObject FindGameObjectWithTag (string tag) {
			GameObject[] found = FindGameObjectsWithTag(tag);
			return found.Length > 0 ? found[0] : null;
		}

		/// <summary>
		/// An undefined tag gives an empty array in this stub, unlike Unity, which throws.
		/// </summary>
		public static GameObject[] FindGameObjectsWithTag (string tag) {
			List<GameObject> found = new List<GameObject>();
			foreach (GameObject go in Host.scene) {
				if (go.active && go.tag == tag) found.Add(go);
			}
			return found.ToArray();
		}

		internal override void remove () {
			base.remove();
			transform._destroyed = true;
			foreach (Component c in components) c._destroyed = true;
			foreach (Transform child in transform.children.ToArray()) child.gameObject.remove();
			transform.parent = null;
			Host.scene.Remove(this);
		}
	}
}
