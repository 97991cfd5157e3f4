/*
 * Builds each scene from code: register maps every scene name to a builder, and Host.load runs
 * that builder after emptying the scene. A builder makes GameObjects, adds the game's scripts with
 * add and fills their public fields with textures and clips that carry only a name, which GUI
 * records as the drawn text. The map and stage builders also place a camera, colliders and objects
 * at set positions, and stage takes its templates out of the scene with prefab.
 */
using UnityEngine;

/// <summary>
/// The game's scenes, made of the scripts as each scene holds them, with blank placeholder
/// textures and clips.
/// </summary>
public class scenes {
	
	public static void register(){
		Host.add_scene("scene_title", title);
		Host.add_scene("scene_load", load);
		Host.add_scene("scene_mapselect", mapselect);
		Host.add_scene("scene_shop", shop);
		Host.add_scene("scene_gameover", gameover);
		Host.add_scene("scene_ending", ending);
		Host.add_scene("scene_ending2", ending2);
		// A null exit scene leaves the script's own _exitScene in place.
		Host.add_scene("sinario_start", () => sinario(null));
		for(int i=0;i<=4;i++){
			// Two digits, so 3 gives "03" and the names run sinario_00 to sinario_04 and
			// scene_stage00 to scene_stage04.
			string nn = i.ToString("00");
			// Declared inside the loop so each lambda captures its own value; capturing the shared
			// loop variable i would give 5 to every lambda once the loop ends. Only sinario_04end
			// leads to scene_ending.
			string exitEnd = i == 4 ? "scene_ending" : null;
			// string.Empty is not null, so unlike sinario_start these scenes replace the script's
			// _exitScene.
			Host.add_scene("sinario_" + nn, () => sinario(string.Empty));
			Host.add_scene("sinario_" + nn + "end", () => sinario(exitEnd));
			Host.add_scene("scene_stage" + nn, stage);
		}
	}
	
	static Texture2D tex(string name){
		// The name is what GUI writes as the drawn item's text, so the printed drawing shows these
		// names.
		return new Texture2D { name = name };
	}
	
	static AudioClip clip(string name){
		return new AudioClip { name = name };
	}
	
	/// <summary>
	/// Each call makes a new object named after the script it carries and returns the script.
	/// </summary>
	static T add<T>(string name) where T : Component, new() {
		return new GameObject(name).AddComponent<T>();
	}
	
	static void title(){
		gui_title g = add<gui_title>("gui_title");
		g._texback = tex("title_back");
		g._tex0 = tex("title_logo");
	}
	
	static void load(){
		gui_load g = add<gui_load>("gui_load");
		g._texback = tex("load_back");
		g._texTips = tex("load_tips");
	}
	
	static void shop(){
		gui_shop g = add<gui_shop>("gui_shop");
		g._clip_powerUp = clip("power_up");
		g.backdrop = tex("shop_back");
		g.texbtnOn = tex("pip_on");
		g.texbtnOff = tex("pip_off");
		g.texWhite = tex("white");
	}
	
	static void gameover(){
		add<gui_gameover>("gui_gameover").texGameover = tex("gameover");
	}
	
	static void ending(){
		ending e = add<ending>("ending");
		e._clipFire = clip("fire");
		e._tex = new Texture2D[]{ tex("ending_text"), tex("ending_last") };
		for(int i=0;i<3;i++){
			// Three separate objects share the tag, so FindGameObjectsWithTag("blakfire") finds
			// all three.
			new GameObject("blakfire" + i).tag = "blakfire";
		}
		new GameObject("Plane_qb");
		new GameObject("Plane_uzu");
	}
	
	static void ending2(){
		add<ending2>("ending2")._tex = new Texture2D[]{ tex("credits0"), tex("credits1"), tex("credits2") };
	}
	
	/// <summary>
	/// Two pages, one for each speaker; a null exitScene keeps the script's own.
	/// </summary>
	static void sinario(string exitScene){
		sinario_system s = add<sinario_system>("sinario_system");
		s._sinarioData = new sinarioData[]{
			new sinarioData { tex = tex("page0"), say_homura = true },
			new sinarioData { tex = tex("page1"), say_homura = false }
		};
		s._texbk_homura = tex("back_homura");
		s._texbk_qb = tex("back_qb");
		// Only a non-null exitScene overwrites the field.
		if(exitScene != null){
			s._exitScene = exitScene;
		}
	}
	
	static void camera(){
		GameObject cam = new GameObject("Main Camera");
		// The tag is what Camera.main searches for.
		cam.tag = "MainCamera";
		cam.transform.position = new Vector3(0, 0, -10);
		// In ScreenPointToRay this size maps the top and bottom screen edges to 5 units either
		// side of the camera along its own up axis.
		cam.AddComponent<Camera>().orthographicSize = 5;
	}
	
	/// <summary>
	/// Map points 0 to 4 in a row and the shop's 10 below, each clicked through its child's collider.
	/// </summary>
	static void mapselect(){
		camera();
		for(int i=0;i<=4;i++){
			// i * 2 - 4 spaces the points 2 apart, from x -4 for point 0 to x 4 for point 4.
			mappoint(i, new Vector3(i * 2 - 4, 0, 0));
		}
		// The shop's point, id 10, sits centred below the row.
		mappoint(10, new Vector3(0, -3, 0));
		new GameObject("Prefab_blakfire");
		// z -1 puts the pointer between the camera at z -10 and the map points at z 0.
		add<homuraPointerAndSelectStage>("homura_pointer").transform.position = new Vector3(0, 0, -1);
		gui_mapselect g = add<gui_mapselect>("gui_mapselect");
		g.backdrop = tex("menu_back");
		g.texbtnOn = tex("pip_on");
		g.texbtnOff = tex("pip_off");
		g.texWhite = tex("white");
	}
	
	static void mappoint(int id, Vector3 position){
		GameObject point = new GameObject("mappoint" + id);
		point.AddComponent<state_mappoint>().id = id;
		GameObject hit = new GameObject("mappoint_hit");
		// A default Collider is a unit box, so each point is clicked within half a unit of its
		// centre at a scale of one.
		hit.AddComponent<Collider>();
		hit.transform.parent = point.transform;
		point.transform.position = position;
	}
	
	static Transform child(GameObject parent, string name, Vector3 position){
		GameObject go = new GameObject(name);
		go.transform.position = position;
		go.transform.parent = parent.transform;
		return go.transform;
	}
	
	static GameObject prefab<T>(string name) where T : Component, new() {
		// Out of the scene, the template runs no Start, Update or OnGUI and is not found by Find;
		// only the copies Instantiate makes take part.
		return Host.prefab(add<T>(name).gameObject);
	}
	
	/// <summary>
	/// A stage: the player at the origin aiming along +z, the boss event at z 5, the boss at z 10 and
	/// the stage-clear point at z 12.
	/// </summary>
	static void stage(){
		camera();
		GameObject homura = new GameObject("Prefab_homura");
		homura.tag = "Player";
		Collider body = homura.AddComponent<Collider>();
		// With a scale of one the body spans y 0 to 2 around the player's feet.
		body.center = new Vector3(0, 1, 0);
		body.size = new Vector3(1, 2, 1);
		// Added before the player's other scripts, since SendMessage calls components in the order
		// they were added.
		homura.AddComponent<HealthController>();
		homura.AddComponent<player_damageEffect>().texDamageEffect = tex("damage");
		homura.AddComponent<WeaponStateController>();
		MyGunFire gun = homura.AddComponent<MyGunFire>();
		gun.aimPivot = child(homura, "aimPivot", new Vector3(0, 1, 0));
		// The target is one unit ahead of the pivot at the same height, so the aim points along
		// +z.
		gun.aimTarget = child(homura, "aimTarget", new Vector3(0, 1, 1));
		
		GameObject controller = new GameObject("Controller");
		controller.AddComponent<EnemyProgressbar>().texBar = tex("enemy_bar");
		MyMenuController menu = controller.AddComponent<MyMenuController>();
		menu.backdrop = tex("pause_back");
		menu.texbtnOn = tex("pip_on");
		menu.texbtnOff = tex("pip_off");
		menu.texWhite = tex("white");
		controller.AddComponent<mousePointer>().cursorImage = tex("cursor");
		
		AudioSource music = add<AudioSource>("BGM");
		bgm b = music.gameObject.AddComponent<bgm>();
		b._AudioClip00 = clip("bgm_stage");
		b._AudioClip01 = clip("bgm_boss");
		// The stage clip plays from the start; _AudioClip01 is only held on bgm.
		music.clip = b._AudioClip00;
		music.Play();
		
		event01 ev = add<event01>("event01");
		ev._texBosName = tex("boss_name");
		// NameToLayer gives 2 here.
		ev.gameObject.layer = LayerMask.NameToLayer("Ignore Raycast");
		ev.transform.position = new Vector3(0, 0, 5);
		Collider zone = ev.gameObject.AddComponent<Collider>();
		// A trigger zone 4 wide and 4 high, 1 deep at z 5, which the player crosses walking from
		// the origin to the boss.
		zone.size = new Vector3(4, 4, 1);
		zone.isTrigger = true;
		
		GameObject ball = prefab<fireball>("Prefab_fireball");
		ball.AddComponent<CameraFacingBillboard>();
		GameObject explosion = prefab<Detonator>("Prefab_Detonator");
		// Replaces the default of 3 seconds.
		explosion.GetComponent<Detonator>().destroyTime = 2;
		GameObject coin = prefab<hitTest_item>("Prefab_coin");
		coin.GetComponent<hitTest_item>().sound = clip("coin");
		GameObject clear = prefab<stage_clear>("Prefab_stageClear");
		clear.AddComponent<Collider>().isTrigger = true;
		
		GameObject boss = new GameObject("Prefab_ene02_boss");
		// NameToLayer gives 8 here.
		boss.layer = LayerMask.NameToLayer("Enemy");
		boss.transform.position = new Vector3(0, 0, 10);
		Collider hitBox = boss.AddComponent<Collider>();
		hitBox.center = new Vector3(0, 1, 0);
		// With a scale of one the box spans x -1 to 1, y 0 to 2 and z 9 to 11.
		hitBox.size = new Vector3(2, 2, 2);
		boss.AddComponent<HealthController>();
		ene02 e = boss.AddComponent<ene02>();
		e._bosu = true;
		e._fireball = ball.GetComponent<fireball>();
		e._Detonator = explosion.GetComponent<Detonator>();
		e._Prefab_stageClear = clear;
		drop_item drop = boss.AddComponent<drop_item>();
		drop.item = coin;
		drop.dropCount = 3;
		// Only "attack" is known, so animation["attack"] is an AnimationState and any other name
		// gives null.
		boss.AddComponent<Animation>().names = new string[]{ "attack" };
		
		new GameObject("Prefab_stageClear_point").transform.position = new Vector3(0, 0, 12);
	}
}
