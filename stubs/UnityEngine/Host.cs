// Stand-in for the Unity engine: the host's part. It holds the scene, loads levels by their builders,
// runs frames, passes on input and keeps the frame's drawing.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine {
	public static class Host {
		public static List<DrawnItem> drawing = new List<DrawnItem>();
		public static bool quit;
		internal static List<GameObject> scene = new List<GameObject>();
		internal static List<Coroutine> _coroutines = new List<Coroutine>();
		internal static Dictionary<Object, float> _destroys = new Dictionary<Object, float>();
		internal static string _level;
		internal static int _frames;
		private static Dictionary<string, Action> _builders = new Dictionary<string, Action>();
		private static Dictionary<string, MethodInfo> _methods = new Dictionary<string, MethodInfo>();

		/// <summary>
		/// An empty scene, with time, input, the cursor and PlayerPrefs as at the start.
		/// </summary>
		public static void reset () {
			load("");
			Time.timeScale = 1;
			Input._down.Clear();
			Input._held.Clear();
			Input.mousePosition = Vector3.zero;
			Screen.lockCursor = false;
			Screen.showCursor = true;
			PlayerPrefs._keys.Clear();
			drawing.Clear();
			quit = false;
		}

		public static void add_scene (string name, Action builder) {
			_builders[name] = builder;
		}

		/// <summary>
		/// Takes the object and its children out of the scene, to be copied by Instantiate.
		/// </summary>
		public static GameObject prefab (GameObject go) {
			scene.Remove(go);
			foreach (Transform child in go.transform.children) prefab(child.gameObject);
			return go;
		}

		/// <summary>
		/// Empties the scene and builds the named level, as Application.LoadLevel does at a frame's end.
		/// </summary>
		public static void load (string name) {
			_level = null;
			foreach (GameObject go in scene.ToArray()) go.remove();
			_coroutines.Clear();
			_destroys.Clear();
			Application.loadedLevelName = name;
			Time.timeSinceLevelLoad = 0;
			Action builder;
			if (_builders.TryGetValue(name, out builder)) builder();
		}

		public static void frame () {
			_frames++;
			call_all("Start");
			if (Time.timeScale != 0) {
				call_all("FixedUpdate");
				Physics.step();
			}
			call_all("Update");
			foreach (Coroutine c in _coroutines.ToArray()) {
				if (!c._owner) _coroutines.Remove(c);
				else if (c._frame != _frames && c._owner.gameObject.active && !c.step()) _coroutines.Remove(c);
			}
			drawing.Clear();
			call_all("OnGUI");
			Time.timeSinceLevelLoad += Time.deltaTime;
			foreach (Object o in new List<Object>(_destroys.Keys)) {
				_destroys[o] -= Time.deltaTime;
				if (_destroys[o] > 0) continue;
				_destroys.Remove(o);
				o.remove();
			}
			Input._down.Clear();
			if (_level != null) load(_level);
		}

		public static void run (float seconds) {
			for (int i = 0; i < Math.Max(1, Math.Round(seconds / 0.02f)); i++) frame();
		}

		static void call_all (string name) {
			foreach (GameObject go in scene.ToArray()) {
				foreach (Component c in go.components.ToArray()) {
					MonoBehaviour b = c as MonoBehaviour;
					// Start goes to the behaviours not yet started, every other call to the started ones.
					if (b == null || !b.enabled || !go.active || b._started != (name != "Start")) continue;
					b._started = true;
					if (name == "OnGUI") {
						GUI.matrix = Matrix4x4.TRS(Vector3.zero, Quaternion.identity, Vector3.one);
						GUI.color = Color.white;
					}
					IEnumerator routine = call(b, name, null) as IEnumerator;
					if (routine != null) b.StartCoroutine(routine);
				}
			}
		}

		/// <summary>
		/// The method of that name of the most derived class, public or not, taking at most one value.
		/// </summary>
		internal static MethodInfo method (Type type, string name) {
			MethodInfo found;
			string key = type.FullName + "." + name;
			if (_methods.TryGetValue(key, out found)) return found;
			for (Type t = type; t != null && found == null; t = t.BaseType) {
				foreach (MethodInfo m in t.GetMethods(BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)) {
					if (found == null && m.Name == name && m.GetParameters().Length <= 1) found = m;
				}
			}
			_methods[key] = found;
			return found;
		}

		internal static object call (Component c, string name, object value) {
			MethodInfo m = method(c.GetType(), name);
			if (m == null) return null;
			object[] args = m.GetParameters().Length == 0 ? null : new object[] { value };
			return m.Invoke(c, BindingFlags.DoNotWrapExceptions, null, args, null);
		}

		public static void press (string key) {
			Input._down.Add(key);
			frame();
		}

		public static void hold (string key) {
			Input._held.Add(key);
		}

		public static void release (string key) {
			Input._held.Remove(key);
		}

		/// <summary>
		/// Moves the pointer to a GUI point, y from the top.
		/// </summary>
		public static void mouse (float x, float y) {
			Input.mousePosition = new Vector3(x, Screen.height - y, 0);
		}

		/// <summary>
		/// A left click at a GUI point: the button goes down for one frame, then a frame follows.
		/// </summary>
		public static void click (float x, float y) {
			mouse(x, y);
			bool held = Input._held.Contains("mouse0");
			hold("mouse0");
			press("mouse0");
			if (!held) release("mouse0");
			frame();
		}
	}
}
