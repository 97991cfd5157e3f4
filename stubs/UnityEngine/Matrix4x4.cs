// Stand-in for the Unity engine: the GUI's transform, kept as its move and scale.
namespace UnityEngine {
	public struct Matrix4x4 {
		private Vector3 _move;
		private Vector3 _scale;

		/// <summary>
		/// The turn is left out: the scripts give none.
		/// </summary>
		public static Matrix4x4 TRS (Vector3 pos, Quaternion q, Vector3 s) {
			Matrix4x4 m = new Matrix4x4();
			m._move = pos;
			m._scale = s;
			return m;
		}

		internal Rect apply (Rect r) {
			return new Rect(r.x * _scale.x + _move.x, r.y * _scale.y + _move.y, r.width * _scale.x, r.height * _scale.y);
		}
	}
}
