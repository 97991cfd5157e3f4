using UnityEngine;

/// <summary>
/// Shows the health of the enemy hit last as a bar.
/// </summary>
public class EnemyProgressbar : MonoBehaviour {
	public HealthController healthController;
	public Texture2D texBar;
	
	void OnGUI () {
		if(healthController == null || healthController.health <= 0){
			return;
		}
		MyUnityUtil.setup_GUI_matrix();
		GUI.DrawTexture(new Rect(200, 16, 400 * healthController.health / healthController.maxHealth, 16), texBar);
	}
}
