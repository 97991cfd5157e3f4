// Stand-in for the Unity engine: saved keys, kept in memory for the run.
using System.Collections.Generic;

namespace UnityEngine {
	public class PlayerPrefs {
		internal static Dictionary<string, object> _keys = new Dictionary<string, object>();

		public static int GetInt (string key, int defaultValue) {
			object value;
			return _keys.TryGetValue(key, out value) && value is int ? (int)value : defaultValue;
		}

		public static string GetString (string key, string defaultValue) {
			object value;
			return _keys.TryGetValue(key, out value) && value is string ? (string)value : defaultValue;
		}

		public static void SetInt (string key, int value) {
			_keys[key] = value;
		}

		public static void SetString (string key, string value) {
			_keys[key] = value;
		}

		public static void DeleteKey (string key) {
			_keys.Remove(key);
		}
	}
}
