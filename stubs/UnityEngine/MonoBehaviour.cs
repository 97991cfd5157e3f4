// Stand-in for the Unity engine: the base of the game's scripts.
using System.Collections;

namespace UnityEngine {
	public class MonoBehaviour : Behaviour {
		/// <summary>
		/// Runs the routine up to its first yield at once; the host goes on with it each frame.
		/// </summary>
		public void StartCoroutine (IEnumerator routine) {
			Coroutine coroutine = new Coroutine(this, routine);
			if (coroutine.step()) Host._coroutines.Add(coroutine);
		}

		public void StartCoroutine (string methodName) {
			StartCoroutine((IEnumerator)Host.call(this, methodName, null));
		}

		public static void print (object message) {
			Debug.Log(message);
		}
	}
}
