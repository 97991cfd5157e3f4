using UnityEngine;

public class player_damageEffect : MonoBehaviour {

	public Texture2D texDamageEffect;
	private float alpha;
	private GameObject _player;
	
	int drawDepth = -1000; 
	float fadeDir = -1.0F;
	private	float fadeSpeed = 0.3f;	

	void Start () {
			alpha = 0;
			_player = GameObject.FindGameObjectWithTag("Player");
	}
	
	void Update () {
		// At 0.3 per second, a 0.2 flash fades out in about 0.67 seconds; this runs once a frame,
		// while OnGUI runs more than once.
		alpha += fadeDir * fadeSpeed * Time.deltaTime;	
		alpha = Mathf.Clamp01(alpha);	
	}

	/// <summary>
	/// Each hit restarts the flash at 0.2 alpha, and a game over loads once health is zero or
	/// below.
	/// </summary>
	void OnHit(RayAndHit rayAndHit){
				alpha = 0.2f;
				if(_player.GetComponent<HealthController>().health <= 0){
					Application.LoadLevel("scene_gameover");
				}


	}

	void OnGUI(){
		
		if(alpha <= 0.0f){
			return;
		}
		
		GUI.color = new Color(GUI.color.r, GUI.color.g, GUI.color.b, alpha);	

		// A negative depth draws this over GUI drawn at higher depths.
		GUI.depth = drawDepth;
		GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), texDamageEffect);
	}
}
