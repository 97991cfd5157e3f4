// Stand-in for the Unity engine: a running coroutine.
using System.Collections;

namespace UnityEngine {
	public class Coroutine {
		internal MonoBehaviour _owner;
		internal int _frame;
		private IEnumerator _routine;
		private float _wait;

		internal Coroutine (MonoBehaviour owner, IEnumerator routine) {
			_owner = owner;
			_routine = routine;
			_frame = Host._frames;
		}

		/// <summary>
		/// Runs to the next yield unless a WaitForSeconds has scaled time left; false once it ends.
		/// </summary>
		internal bool step () {
			_wait -= Time.deltaTime;
			if (_wait > 0) return true;
			if (!_routine.MoveNext()) return false;
			WaitForSeconds wait = _routine.Current as WaitForSeconds;
			_wait = wait == null ? 0 : wait.seconds;
			return true;
		}
	}
}
