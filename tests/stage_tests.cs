/*
 * Plays the stages through Host and checks the pause menu, shooting, each enemy and boss script,
 * damage, coins, events, clearing and music. Each case starts from scene_stage00 or an empty scene
 * through game.start, which runs one frame, and the named player and boss objects of that scene
 * are found by name. Extra enemies come from game.enemy and carry the boss's prefabs; hits are
 * sent as OnHit messages. Timing is counted in frames of 0.02 s of scaled time, so Host.run(1f) is
 * 50 frames.
 */
using UnityEngine;
using Xunit;

/// <summary>
/// The stages: pause menu, shooting, enemies, bosses, damage, coins, events, clearing and music.
/// </summary>
public class stage_tests {
	
	static GameObject player(){
		return GameObject.Find("Prefab_homura");
	}
	
	static GameObject boss(){
		return GameObject.Find("Prefab_ene02_boss");
	}
	
	[Fact]
	public void stage_menu_mutes_the_first_frame_and_pauses_and_resumes_what_ran(){
		// game.start has already run the first frame, in which the listener is muted; the next
		// frame restores it.
		game.start("scene_stage00");
		Assert.Equal(0, AudioListener.volume);
		Host.frame();
		Assert.Equal(1, AudioListener.volume);
		Animation anim = boss().animation;
		AudioSource music = GameObject.Find("BGM").audio;
		// This source never played, so resuming must leave it stopped: only what ran before the
		// pause starts again.
		AudioSource idle = boss().AddComponent<AudioSource>();
		Host.press("escape");
		Assert.Equal(0, Time.timeScale);
		Assert.False(anim.enabled);
		Assert.False(music.isPlaying);
		Assert.False(Screen.lockCursor);
		Assert.NotNull(game.drawn("0GS"));
		// Speed level 0 draws all eight pips unlit, and the gold reads 0GS.
		Assert.Equal(8, Host.drawing.FindAll(d => d.text == "pip_off").Count);
		Host.press("escape");
		Host.frame();
		Assert.Equal(1, Time.timeScale);
		Assert.True(anim.enabled);
		Assert.True(music.isPlaying);
		Assert.False(idle.isPlaying);
		Assert.True(Screen.lockCursor);
		
		// The lower left button opens the menu when it is closed and closes it when it is open.
		Host.click(82, 544);
		Assert.Equal(0, Time.timeScale);
		Host.click(82, 544);
		Assert.Equal(1, Time.timeScale);
		Host.click(82, 544);
		// Quitting saves the slot, so slot 0 is marked as not new, and the stage stays loaded for
		// the next click.
		Host.click(540, 541);
		Assert.True(Host.quit);
		Assert.Equal(1, PlayerPrefs.GetInt("newdata0", -1));
		Host.click(540, 472);
		Assert.Equal("scene_mapselect", Application.loadedLevelName);
	}
	
	[Fact]
	public void held_fire_shoots_at_the_bought_speed_past_the_trigger_zone(){
		game.start("");
		GameData.addBukiSpeed(2);
		Host.load("scene_stage00");
		Host.frame();
		// Speed level 2 gives a shot time of 0.5 s.
		Assert.Equal(0.5f, player().GetComponent<WeaponStateController>().my_shotTime, 3);
		HealthController health = boss().GetComponent<HealthController>();
		Host.run(1f);
		Host.hold("mouse0");
		// Holding fire for 1.1 s at one shot per 0.5 s leaves room for three shots, each taking 10
		// of the boss's 100 health: 100 - 30 = 70.
		Host.run(1.1f);
		Host.release("mouse0");
		Host.run(1f);
		Assert.Equal(70, health.health);
		
		GameObject hook = new GameObject("hook");
		// hook_hit passes a hit on to its target, so one more hit takes the boss from 70 to 60.
		hook.AddComponent<hook_hit>()._tgt = boss();
		game.hit(hook, 1);
		Assert.Equal(60, health.health);
	}
	
	[Theory]
	[InlineData(typeof(ene02))]
	[InlineData(typeof(ene03))]
	[InlineData(typeof(ene04))]
	public void enemies_lose_health_to_hits_and_die_with_drops_and_an_explosion(System.Type type){
		game.start("scene_stage00");
		GameObject go = game.enemy(type, new Vector3(0, 0, 30));
		Host.frame();
		game.hit(go, 1);
		Host.frame();
		Assert.Equal(90, go.GetComponent<HealthController>().health);
		// One hit of 10 leaves 90 health, drawn as a bar 360 wide, 4 per point.
		Assert.Equal(360, game.drawn("enemy_bar").rect.width, 3);
		game.hit(go, 9);
		Host.frame();
		// Nine more hits bring health to 0, so the enemy is gone, a coin lies at about y 1 and one
		// explosion is left.
		Assert.True(go == null);
		hitTest_item coin = (hitTest_item)Object.FindObjectsOfType(typeof(hitTest_item))[0];
		Assert.InRange(coin.transform.position.y, 0.9f, 1.1f);
		Assert.Equal(1, game.count(typeof(Detonator)));
		// The explosion removes itself within 2.1 s.
		Host.run(2.1f);
		Assert.Equal(0, game.count(typeof(Detonator)));
	}
	
	[Fact]
	public void ranged_enemy_grows_near_faces_and_shoots_and_hides_far_away(){
		game.start("scene_stage00");
		GameObject go = boss();
		Host.run(0.5f);
		// Half a second after the start the boss has grown to about half size.
		Assert.InRange(go.transform.localScale.x, 0.4f, 0.6f);
		Host.run(0.6f);
		Assert.Equal(1, game.count(typeof(fireball)));
		Assert.True(go.animation.isPlaying);
		// Facing the player at the origin from in front turns forward to -z.
		Assert.Equal(-1f, go.transform.forward.z, 3);
		
		// With the player 30 behind, the boss shrinks to 0.0001 within 1.1 s, which hides it.
		player().transform.position = new Vector3(0, 0, -30);
		Host.run(1.1f);
		Assert.Equal(0.0001f, go.transform.localScale.x, 6);
		go.transform.position = new Vector3(5, 0, 10);
		Host.frame();
		// The boss is expected to pull its x back to 0 within one frame.
		Assert.Equal(0f, go.transform.position.x);
	}
	
	[Fact]
	public void ring_of_nine_flies_forty_degrees_apart_and_leaves_no_helper(){
		game.start("scene_stage00");
		boss().GetComponent<ene02>()._shotType = ene02.SHOT_TIPE.RROUND_9;
		// The player is raised so that the aimed shot has a y part and drops out; only the flat
		// ring is counted.
		player().transform.position = new Vector3(0, 5, 5);
		Host.run(1.1f);
		System.Collections.Generic.List<double> angles = new System.Collections.Generic.List<double>();
		foreach(fireball ball in Object.FindObjectsOfType(typeof(fireball))){
			if(ball.vAddDir.y == 0){
				// Adding 360 before the modulo keeps each angle in 0 to 359 after rounding.
				angles.Add(System.Math.Round(System.Math.Atan2(ball.vAddDir.x, ball.vAddDir.z) * 180 / System.Math.PI + 360) % 360);
			}
		}
		angles.Sort();
		Assert.Equal(9, angles.Count);
		for(int i=1;i<9;i++){
			// Nine shots spread evenly over a turn lie 360 / 9 = 40 degrees apart.
			Assert.Equal(angles[0] + 40 * i, angles[i]);
		}
		// No helper object with the default name may be left in the scene.
		Assert.Null(GameObject.Find("New Game Object"));
	}
	
	[Fact]
	public void drifting_enemy_is_pushed_every_two_seconds_and_has_no_attack_animation(){
		game.start("scene_stage00");
		GameObject go = game.enemy(typeof(ene03), new Vector3(0, 0, 15));
		Host.run(1.9f);
		// The enemy stays still until 2 s and moves by 2.1 s, with no animation playing.
		Assert.Equal(0f, go.rigidbody.velocity.magnitude);
		Assert.False(go.animation.isPlaying);
		Host.run(0.2f);
		Assert.True(go.rigidbody.velocity.magnitude > 0);
	}
	
	static fireball shoot(fireball prefab, Vector3 position, Vector3 step){
		// Instantiate with a component returns the copy's fireball, which is then aimed at the
		// player with a fixed step per frame and billboarded to the main camera.
		fireball ball = (fireball)Object.Instantiate(prefab, position, Quaternion.identity);
		ball._player = player();
		ball.vAddDir = step;
		ball.GetComponent<CameraFacingBillboard>().m_Camera = Camera.main;
		return ball;
	}
	
	[Fact]
	public void fireball_hits_the_player_and_is_removed_at_its_range_or_obstacle(){
		game.start("scene_stage00");
		fireball prefab = boss().GetComponent<ene02>()._fireball;
		// The boss is removed so that its own shots do not add to the count.
		Object.Destroy(boss());
		// With the camera turned 90 degrees about y, the billboard faces +x.
		Camera.main.transform.rotation = Quaternion.AngleAxis(90, Vector3.up);
		fireball ball = shoot(prefab, new Vector3(0, 1, 3), new Vector3(0, 0, -0.1f));
		Host.frame();
		// The step is per frame: one frame moves the ball from z 3 to 2.9.
		Assert.Equal(2.9f, ball.transform.position.z, 3);
		Assert.Equal(1f, ball.transform.forward.x, 3);
		Host.run(0.5f);
		// It reaches the player within 25 frames, is removed and takes 10 health.
		Assert.True(ball == null);
		Assert.Equal(90, player().GetComponent<HealthController>().health);
		
		fireball far = shoot(prefab, new Vector3(5, 1, 0), new Vector3(0.1f, 0, 0));
		far._destroyDist = 1;
		// With a range of 1 and a step of 0.1, ten frames use up the range, so 12 frames remove
		// the ball.
		Host.run(0.24f);
		Assert.True(far == null);
		
		new GameObject("wall").AddComponent<Collider>().transform.position = new Vector3(-3, 1, 0);
		// Moving from x -1 at 0.1 a frame, the ball is at -2.5 after 15 frames and still there,
		// and at -3 by 20 frames, where the wall removes it.
		fireball blocked = shoot(prefab, new Vector3(-1, 1, 0), new Vector3(-0.1f, 0, 0));
		Host.run(0.3f);
		Assert.False(blocked == null);
		Host.run(0.1f);
		Assert.True(blocked == null);
	}
	
	[Fact]
	public void melee_enemy_hides_far_turns_walks_idles_and_hits_every_two_seconds(){
		game.start("scene_stage00");
		Object.Destroy(boss());
		GameObject go = game.enemy(typeof(ene04), new Vector3(0, 0, 30));
		Host.run(0.1f);
		Assert.Equal(0.0001f, go.transform.localScale.x, 6);
		// Player and enemy start 30 apart, so the enemy is hidden; moving the player to z 25
		// brings it within 5.
		player().transform.position = new Vector3(0, 0, 25);
		int walking = 0;
		for(int i=0;i<250;i++){
			// Velocity is cleared before each frame, so only that frame's push shows in the check.
			go.rigidbody.velocity = Vector3.zero;
			Host.frame();
			if(i == 53){
				Assert.True(go.transform.forward.z < -0.99f);
			}
			if(go.rigidbody.velocity.z < 0){
				walking++;
			}
		}
		// Between 99 and 103 of the 250 frames, about 2 s, are expected to push toward the player;
		// the rest are turning and idling.
		Assert.InRange(walking, 99, 103);
		
		HealthController health = player().GetComponent<HealthController>();
		// The player stands 1 in front of the enemy; in 100 frames, 2 s, the first hit lands, and
		// the second follows 2 s later, just after the next 0.1 s.
		player().transform.position = go.transform.position - new Vector3(0, 0, 1);
		for(int i=0;i<100;i++){
			go.rigidbody.velocity = Vector3.zero;
			Host.frame();
		}
		Assert.Equal(90, health.health);
		Host.run(0.1f);
		Assert.Equal(80, health.health);
	}
	
	[Fact]
	public void ene01_death_brings_the_boss_at_its_position(){
		game.start("scene_stage00");
		ene01 e = game.enemy(typeof(ene01), new Vector3(0, 0, 30)).GetComponent<ene01>();
		e._Prefab_bosu01 = Host.prefab(new GameObject("Prefab_bosu01"));
		e._bosu_position = new GameObject("bosu_position");
		e._bosu_position.transform.position = new Vector3(5, 0, 5);
		Host.frame();
		game.hit(e.gameObject, 10);
		Host.frame();
		// The boss copy appears at the marker's x of 5.
		Assert.Equal(5f, GameObject.Find("Prefab_bosu01(Clone)").transform.position.x);
	}
	
	[Fact]
	public void boss01_adds_up_to_three_minions_after_five_seconds(){
		game.start("scene_stage00");
		boss01 b = game.enemy(typeof(boss01), new Vector3(0, 0, 30)).GetComponent<boss01>();
		b._Prefab_ene04 = Host.prefab(new GameObject("Prefab_ene04"));
		// No minions at 4.9 s, three by 5.2 s, and still three six seconds later.
		Host.run(4.9f);
		Assert.Empty(GameObject.FindGameObjectsWithTag("bosu_out_ene"));
		Host.run(0.3f);
		Assert.Equal(3, GameObject.FindGameObjectsWithTag("bosu_out_ene").Length);
		Host.run(6f);
		Assert.Equal(3, GameObject.FindGameObjectsWithTag("bosu_out_ene").Length);
	}
	
	[Fact]
	public void boss02_adds_its_three_minion_kinds_in_turn(){
		game.start("scene_stage00");
		boss02 b = game.enemy(typeof(boss02), new Vector3(0, 0, 30)).GetComponent<boss02>();
		b._Prefab_ene05_00 = Host.prefab(new GameObject("kind0"));
		b._Prefab_ene05_01 = Host.prefab(new GameObject("kind1"));
		b._Prefab_ene05_02 = Host.prefab(new GameObject("kind2"));
		Host.run(1.9f);
		Assert.Empty(GameObject.FindGameObjectsWithTag("bosu_out_ene"));
		Host.run(0.3f);
		string names = "";
		foreach(GameObject go in GameObject.FindGameObjectsWithTag("bosu_out_ene")){
			// Index 4 of "kindN(Clone)" is the digit N, so the string lists the kinds in scene
			// order.
			names += go.name[4];
		}
		// Five minions by 2.2 s, in the kind order 0, 1, 2, 0, 1.
		Assert.Equal("01201", names);
	}
	
	[Fact]
	public void ene_qb_fires_every_two_seconds_adds_minions_every_ten_and_clears_the_stage(){
		game.start("scene_stage00");
		Object.Destroy(boss());
		ene_qb q = game.enemy(typeof(ene_qb), new Vector3(0, 0, 15)).GetComponent<ene_qb>();
		q._Prefab_ene = new GameObject[4];
		for(int i=0;i<4;i++){
			q._Prefab_ene[i] = Host.prefab(new GameObject("minion" + i));
			q._Prefab_ene[i].AddComponent<HealthController>();
		}
		Host.run(1.9f);
		Assert.Equal(0, game.count(typeof(fireball)));
		Host.run(0.2f);
		// The first fireball comes between 1.9 and 2.1 s.
		Assert.Equal(1, game.count(typeof(fireball)));
		Host.run(8.1f);
		GameObject minion = GameObject.FindGameObjectWithTag("bosu_out_ene");
		GameObject minion2 = GameObject.FindGameObjectWithTag("bosu_out_ene_2");
		Assert.Equal("minion0(Clone)", minion.name);
		// By 10.2 s a minion of the first prefab and one of the last carry the two tags; a frame
		// later each has 10 health.
		Assert.Equal("minion3(Clone)", minion2.name);
		Host.frame();
		Assert.Equal(10, minion.GetComponent<HealthController>().health);
		Assert.Equal(10, minion2.GetComponent<HealthController>().health);
		
		game.hit(q.gameObject, 10);
		Host.frame();
		// Ten hits kill ene_qb and place the stage clear object.
		Assert.NotNull(GameObject.Find("Prefab_stageClear(Clone)"));
	}
	
	[Fact]
	public void boss_death_places_the_stage_clear_stops_the_music_and_removes_the_enemies(){
		game.start("scene_stage00");
		GameObject minion = game.enemy(typeof(ene04), new Vector3(0, 0, 30));
		GameObject guard = game.enemy(typeof(ene03), new Vector3(0, 0, 30));
		guard.name = "guard";
		Host.frame();
		game.hit(boss(), 10);
		Host.frame();
		// Killing the boss places the stage clear object at z 12, stops and disables the music and
		// removes the ene04 minion.
		Assert.Equal(12f, GameObject.Find("Prefab_stageClear(Clone)").transform.position.z);
		AudioSource music = GameObject.Find("BGM").audio;
		Assert.False(music.isPlaying);
		Assert.False(music.enabled);
		Assert.True(minion == null);
		// The ene03 renamed to guard is expected to stay.
		Assert.False(guard == null);
	}
	
	[Fact]
	public void player_hit_flashes_and_fades_and_no_health_is_game_over(){
		game.start("scene_stage00");
		game.hit(player(), 1);
		Host.frame();
		// A hit flashes the overlay to 0.2 alpha, fading 0.3 a second: 0.194 after one frame,
		// 0.044 after 0.52 s.
		Assert.Equal(0.2f - 0.3f * 0.02f, game.drawn("damage").color.a, 3);
		Host.run(0.5f);
		Assert.Equal(0.2f - 0.3f * 0.52f, game.drawn("damage").color.a, 3);
		// Nine more hits bring health from 90 to 0, which loads the game over screen.
		game.hit(player(), 9);
		Host.frame();
		Assert.Equal("scene_gameover", Application.loadedLevelName);
	}
	
	[Fact]
	public void coin_adds_one_gold_once_with_its_sound_when_the_player_is_near(){
		game.start("scene_stage00");
		GameObject coin = (GameObject)Object.Instantiate(boss().GetComponent<drop_item>().item, new Vector3(0, 0, 3), Quaternion.identity);
		// At z 3 the coin is too far from the player at the origin to be taken.
		Host.frame();
		Assert.Equal(0, GameData.getActiveData().gold);
		// Half a unit away, the coin is taken within 0.1 s: gold rises by 1, the coin is removed
		// and its sound plays.
		player().transform.position = new Vector3(0, 0, 2.5f);
		Host.run(0.1f);
		Assert.Equal(1, GameData.getActiveData().gold);
		Assert.True(coin == null);
		Assert.Equal("coin", GameObject.Find("One shot audio").audio.clip.name);
	}
	
	[Fact]
	public void boss_event_fades_the_name_in_and_out_and_switches_the_music_once(){
		System.IO.StringWriter log = new System.IO.StringWriter();
		System.IO.TextWriter output = System.Console.Out;
		// Console output is captured during the start to check for the message the stage prints.
		System.Console.SetOut(log);
		game.start("scene_stage00");
		System.Console.SetOut(output);
		Assert.Contains("GTest.test01", log.ToString());
		AudioSource music = GameObject.Find("BGM").audio;
		// Reaching z 5 switches to the boss music and fades the boss name in: about half at 0.5 s,
		// full at 1.5 s and gone by 3.1 s.
		player().transform.position = new Vector3(0, 0, 5);
		Host.run(0.5f);
		Assert.Equal("bgm_boss", music.clip.name);
		Assert.InRange(game.drawn("boss_name").color.a, 0.4f, 0.6f);
		Host.run(1f);
		Assert.InRange(game.drawn("boss_name").color.a, 0.99f, 1.1f);
		Host.run(1.6f);
		Assert.Null(game.drawn("boss_name"));
		
		// After the clip is cleared, leaving and re-entering must not set it again, so the switch
		// happens once.
		music.clip = null;
		player().transform.position = Vector3.zero;
		Host.frame();
		player().transform.position = new Vector3(0, 0, 5);
		Host.frame();
		Assert.Null(music.clip);
	}
	
	[Fact]
	public void event02_brings_the_boss_at_the_trigger_on_the_first_entry(){
		game.start("scene_stage00");
		GameObject zone = new GameObject("event02");
		zone.transform.position = new Vector3(10, 0, 0);
		zone.AddComponent<Collider>().isTrigger = true;
		zone.AddComponent<event02>()._Prefab_boss = Host.prefab(new GameObject("Prefab_bosu02"));
		// Entering the trigger brings the boss copy at the trigger's x of 10.
		player().transform.position = new Vector3(10, 0, 0);
		Host.frame();
		Assert.Equal(10f, GameObject.Find("Prefab_bosu02(Clone)").transform.position.x);
		player().transform.position = Vector3.zero;
		Host.frame();
		player().transform.position = new Vector3(10, 0, 0);
		Host.frame();
		// Physics sends OnTriggerEnter again after leaving and re-entering, so a single copy shows
		// that later entries are ignored.
		Assert.Single(GameObject.FindGameObjectsWithTag("Untagged"), go => go.name == "Prefab_bosu02(Clone)");
	}
	
	[Fact]
	public void stage_clear_raises_next_stage_saves_and_tells_the_ending_story(){
		game.start("");
		SAVE_DATA data = GameData.getActiveData();
		data.nextStage = 2;
		GameData.setActiveData(data);
		// Clearing stage 3 from nextStage 2 saves 4; after nextStage is set to 6, a second clear
		// keeps 6, so the value only rises.
		for(int next=4;next<=6;next+=2){
			Host.load("scene_stage03");
			Host.frame();
			Object.Instantiate(boss().GetComponent<ene02>()._Prefab_stageClear, new Vector3(0, 0, 3), Quaternion.identity);
			player().transform.position = new Vector3(0, 0, 3);
			Host.frame();
			Assert.Equal("sinario_03end", Application.loadedLevelName);
			Assert.Equal(next, PlayerPrefs.GetInt("clear0", -1));
			data = GameData.getActiveData();
			data.nextStage = 6;
			GameData.setActiveData(data);
			GameData.saveGameData();
		}
		
		Host.load("scene_stage00");
		GameObject demo = new GameObject("stage_clear_demo");
		demo.AddComponent<Collider>().isTrigger = true;
		demo.AddComponent<stage_clear_demo>();
		// With the slot's flag removed, the demo clear must save the slot again, writing newdata0
		// back as 1 and opening the map.
		PlayerPrefs.DeleteKey("newdata0");
		Host.frame();
		Assert.Equal("scene_mapselect", Application.loadedLevelName);
		Assert.Equal(1, PlayerPrefs.GetInt("newdata0", -1));
	}
	
	[Fact]
	public void music_plays_the_chosen_clip_and_negatives_disable_it(){
		game.start("scene_stage00");
		bgm music = GameObject.Find("BGM").GetComponent<bgm>();
		AudioSource source = music.audio;
		music.playBGM(1);
		Assert.Equal("bgm_boss", source.clip.name);
		// -2 disables the source but leaves it playing.
		music.playBGM(-2);
		Assert.False(source.enabled);
		Assert.True(source.isPlaying);
		// 5 selects no clip: the boss clip stays and the source is enabled again.
		music.playBGM(5);
		Assert.True(source.enabled);
		Assert.Equal("bgm_boss", source.clip.name);
		music.playBGM(0);
		Assert.Equal("bgm_stage", source.clip.name);
		// -1 both stops and disables the source.
		music.playBGM(-1);
		Assert.False(source.isPlaying);
		Assert.False(source.enabled);
	}
}
