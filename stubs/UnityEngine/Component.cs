// Stand-in for the Unity engine: a part of a GameObject.
namespace UnityEngine {
	public class Component : Object {
		/// <summary>
		/// A public field set by AddComponent in this stub, unlike Unity, where gameObject is a
		/// read-only property.
		/// </summary>
		public GameObject gameObject;
		internal bool _started;

		public Transform transform { get { return gameObject.transform; } }
		public override string name { get { return gameObject.name; } set { gameObject.name = value; } }
		public Camera camera { get { return GetComponent<Camera>(); } }
		public Rigidbody rigidbody { get { return GetComponent<Rigidbody>(); } }
		public Animation animation { get { return GetComponent<Animation>(); } }
		public AudioSource audio { get { return GetComponent<AudioSource>(); } }

		public T GetComponent<T> () where T : Component {
			return gameObject.GetComponent<T>();
		}

		public void SendMessage (string methodName, object value = null, SendMessageOptions options = SendMessageOptions.RequireReceiver) {
			gameObject.SendMessage(methodName, value, options);
		}

		internal override void remove () {
			base.remove();
			gameObject.components.Remove(this);
		}
	}
}
