/*
 * Scales GUI drawing from an 800 by 600 layout to the actual screen.
 */
using UnityEngine;

class MyUnityUtil {

	public static void setup_GUI_matrix(){
			GUI.matrix = Matrix4x4.TRS(Vector3.zero, Quaternion.identity, new Vector3 (Screen.width / 800.0f, Screen.height / 600.0f, 1.0f)); 
		
	}

}
