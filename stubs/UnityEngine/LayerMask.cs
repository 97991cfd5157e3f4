// Stand-in for the Unity engine: a set of layers as bits.
using System;

namespace UnityEngine {
	public struct LayerMask {
		private static string[] _names = { "Default", "TransparentFX", "Ignore Raycast", null, "Water", null, null, null, "Enemy" };
		private int _value;

		public static implicit operator int (LayerMask mask) {
			return mask._value;
		}

		public static implicit operator LayerMask (int value) {
			LayerMask mask = new LayerMask();
			mask._value = value;
			return mask;
		}

		/// <summary>
		/// The engine's own layers and this game's "Enemy" at 8; -1 for any other name.
		/// </summary>
		public static int NameToLayer (string layerName) {
			return Array.IndexOf(_names, layerName);
		}
	}
}
