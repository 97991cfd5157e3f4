// Stand-in for the Unity engine: the animations of an object, by the names the host gives it.
using System;

namespace UnityEngine {
	public class Animation : Behaviour {
		public string[] names = new string[0];
		public bool isPlaying;

		public AnimationState this[string name] {
			get { return Array.IndexOf(names, name) < 0 ? null : new AnimationState(name); }
		}

		public void Play (string animation) {
			if (this[animation] != null) isPlaying = true;
		}
	}
}
