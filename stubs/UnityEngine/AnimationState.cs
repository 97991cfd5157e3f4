// Stand-in for the Unity engine: one animation of an Animation.
namespace UnityEngine {
	public class AnimationState {
		public string name;

		public AnimationState (string name) {
			this.name = name;
		}
	}
}
