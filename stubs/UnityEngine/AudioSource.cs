// Stand-in for the Unity engine: a silent player of a clip that only keeps whether it plays.
namespace UnityEngine {
	public class AudioSource : Behaviour {
		public AudioClip clip;
		public bool isPlaying;

		public void Play () {
			isPlaying = true;
		}

		public void Stop () {
			isPlaying = false;
		}

		public void Pause () {
			isPlaying = false;
		}

		/// <summary>
		/// Places a "One shot audio" object playing the clip, removed a second later.
		/// </summary>
		public static void PlayClipAtPoint (AudioClip clip, Vector3 position, float volume) {
			GameObject go = new GameObject("One shot audio");
			go.transform.position = position;
			AudioSource source = go.AddComponent<AudioSource>();
			source.clip = clip;
			source.Play();
			Object.Destroy(go, 1);
		}
	}
}
