// Stand-in for the Unity engine: an orthographic camera that looks along its forward.
namespace UnityEngine {
	public class Camera : Behaviour {
		public float orthographicSize = 5;

		public static Camera main {
			get {
				GameObject go = GameObject.FindGameObjectWithTag("MainCamera");
				return go == null ? null : go.camera;
			}
		}

		public Ray ScreenPointToRay (Vector3 position) {
			float x = (position.x / Screen.width * 2 - 1) * orthographicSize * Screen.width / Screen.height;
			float y = (position.y / Screen.height * 2 - 1) * orthographicSize;
			Quaternion turn = transform.rotation;
			return new Ray(transform.position + turn * new Vector3(x, y, 0), turn * Vector3.forward);
		}
	}
}
