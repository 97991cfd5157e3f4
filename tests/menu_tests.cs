/*
 * Drives the screens outside the stages by clicks, held keys and escape at fixed screen points,
 * then reads the loaded level, the recorded drawing, Time.timeScale or the saved keys. Each case
 * starts from empty slot 0 through game.start, and several cases reload a scene with Host.load
 * mid-way, so later clicks act on a freshly built screen. The save cases go through GameData and
 * check PlayerPrefs keys that end in the slot's number.
 */
using UnityEngine;
using Xunit;

/// <summary>
/// The screens outside the stages: title, save slots, story, map, shop, game over and ending.
/// </summary>
public class menu_tests {
	
	[Fact]
	public void title_play_opens_the_slots_and_quit_quits(){
		game.start("scene_title");
		// Quit only sets Host.quit, so the title is still loaded for the play click that follows.
		Host.click(400, 470);
		Assert.True(Host.quit);
		Host.click(400, 420);
		Assert.Equal("scene_load", Application.loadedLevelName);
	}
	
	[Fact]
	public void slots_open_a_saved_game_delete_with_ctrl_and_start_a_new_one(){
		game.start("scene_load");
		// Saving slot 1 marks it as not new, so after a redraw only slot 0 still reads NEW.
		GameData.setActiveData(1);
		GameData.saveGameData();
		Host.frame();
		Assert.NotNull(game.drawn("DATA00\nNEW"));
		Assert.Null(game.drawn("DATA01\nNEW"));
		Host.click(400, 300);
		Assert.Equal("scene_mapselect", Application.loadedLevelName);
		
		Host.load("scene_load");
		// With left control held, the same click deletes slot 1 instead of opening it, so the slot
		// reads NEW again and the level stays.
		Host.hold("leftcontrol");
		Host.click(400, 300);
		Host.release("leftcontrol");
		Assert.Equal("scene_load", Application.loadedLevelName);
		Assert.NotNull(game.drawn("DATA01\nNEW"));
		Host.click(300, 300);
		Assert.Equal("sinario_start", Application.loadedLevelName);
		
		Host.load("scene_load");
		// The button at the lower left leads back to the title.
		Host.click(80, 552);
		Assert.Equal("scene_title", Application.loadedLevelName);
	}
	
	[Fact]
	public void saving_writes_only_the_active_slot_and_loading_and_deleting_read_it_back(){
		game.start("");
		GameData.setActiveData(2);
		// 30 added and 5 taken leave 25 gold, and nextStage 3 is saved under the clear key.
		GameData.addGold(30);
		GameData.subGold(5);
		GameData.addBukiSpeed(2);
		SAVE_DATA data = GameData.getActiveData();
		data.nextStage = 3;
		GameData.setActiveData(data);
		GameData.saveGameData();
		Assert.Equal(1, PlayerPrefs.GetInt("newdata2", -1));
		Assert.Equal(25, PlayerPrefs.GetInt("gold2", -1));
		Assert.Equal(2, PlayerPrefs.GetInt("bukiSpeed2", -1));
		Assert.Equal(3, PlayerPrefs.GetInt("clear2", -1));
		// The saved time must differ from the getter's fallback, so saving stamps it.
		Assert.NotEqual("00/00/00 00:00:00", PlayerPrefs.GetString("saveTime2", "00/00/00 00:00:00"));
		// Slot 0 was never saved, so its flag is missing and the fallback -1 comes back.
		Assert.Equal(-1, PlayerPrefs.GetInt("newdata0", -1));
		
		// Writing the key directly shows that loading reads slot 2 from the saved keys, while slot
		// 0 keeps the default of 100.
		PlayerPrefs.SetInt("hp2", 40);
		GameData.loadGameData();
		Assert.Equal(40, GameData.getSaveData(2).hp);
		Assert.Equal(100, GameData.getSaveData(0).hp);
		
		// Deleting resets the slot to new, full health and no gold, and its label to NEW.
		GameData.deleteGameData(2);
		SAVE_DATA gone = GameData.getSaveData(2);
		Assert.Equal(-1, gone.newdata);
		Assert.Equal(100, gone.hp);
		Assert.Equal(0, gone.gold);
		Assert.Equal("DATA02\nNEW", GameData.getGUIContents()[2].text);
	}
	
	[Fact]
	public void story_pages_turn_and_lead_to_the_exit_or_the_stage(){
		game.start("sinario_start");
		// The cursor is forced locked so that the next frame can show that the story unlocks it.
		Screen.lockCursor = true;
		Host.frame();
		Assert.False(Screen.lockCursor);
		Assert.Equal("back_homura", Host.drawing[0].text);
		Assert.Equal("page0", Host.drawing[1].text);
		// Each click at the upper right turns the page and its background; a click on the last
		// page leaves for the map.
		Host.click(735, 40);
		Assert.Equal("back_qb", Host.drawing[0].text);
		Assert.Equal("page1", Host.drawing[1].text);
		Host.click(735, 40);
		Assert.Equal("scene_mapselect", Application.loadedLevelName);
		
		Host.load("sinario_03");
		// Two pages of sinario_03 lead into stage 3.
		Host.click(735, 40);
		Host.click(735, 40);
		Assert.Equal("scene_stage03", Application.loadedLevelName);
	}
	
	[Fact]
	public void map_follows_the_pointer_and_opens_unlocked_stages_and_the_shop(){
		game.start("scene_mapselect");
		Transform fire = GameObject.Find("Prefab_blakfire").transform;
		// With new save data the fire marker sits at the first stage.
		Assert.Equal(-4.05f, fire.position.x, 3);
		Assert.Equal(0.4f, fire.position.y, 3);
		Host.mouse(520, 300);
		Host.frame();
		// A pointer at x 520 is expected to place the pointer object at x 2.
		Assert.Equal(2f, GameObject.Find("homura_pointer").transform.position.x, 3);
		
		// The point at x 280 does not leave the map for a new game.
		Host.click(280, 300);
		Assert.Equal("scene_mapselect", Application.loadedLevelName);
		Host.press("escape");
		Host.frame();
		// While the escape menu is open, the click at x 160 is swallowed; after a second escape
		// closes the menu, the same click opens the first story.
		Host.click(160, 300);
		Assert.Equal("scene_mapselect", Application.loadedLevelName);
		Host.press("escape");
		Host.frame();
		Host.click(160, 300);
		Assert.Equal("sinario_00", Application.loadedLevelName);
		
		SAVE_DATA data = GameData.getActiveData();
		data.nextStage = 7;
		GameData.setActiveData(data);
		Host.load("scene_mapselect");
		Host.frame();
		// With nextStage 7 the fire marker moves to x 3.95.
		Assert.Equal(3.95f, GameObject.Find("Prefab_blakfire").transform.position.x, 3);
		Host.click(400, 480);
		Assert.Equal("scene_shop", Application.loadedLevelName);
	}
	
	[Fact]
	public void map_menu_saves_on_entry_pauses_shows_speed_and_gold_and_quits(){
		game.start("");
		GameData.addGold(42);
		GameData.addBukiSpeed(3);
		Host.load("scene_mapselect");
		Host.frame();
		// Entering the map saves the active slot, so the 42 gold added before it are already
		// stored.
		Assert.Equal(42, PlayerPrefs.GetInt("gold0", -1));
		Host.press("escape");
		Host.frame();
		Assert.Equal(0, Time.timeScale);
		// Speed level 3 of 8 draws three lit pips and five unlit ones, and the gold is drawn with
		// the GS suffix.
		Assert.Equal(3, Host.drawing.FindAll(d => d.text == "pip_on").Count);
		Assert.Equal(5, Host.drawing.FindAll(d => d.text == "pip_off").Count);
		Assert.NotNull(game.drawn("42GS"));
		Host.press("escape");
		Host.frame();
		Assert.Equal(1, Time.timeScale);
		
		Host.press("escape");
		// The lower left button closes the menu and resumes time, as escape does.
		Host.click(82, 544);
		Assert.Equal(1, Time.timeScale);
		Host.press("escape");
		GameObject menu = GameObject.Find("gui_mapselect");
		// This button reloads the map, so the menu object found before is gone afterwards.
		Host.click(540, 472);
		Assert.True(menu == null);
		Assert.Equal("scene_mapselect", Application.loadedLevelName);
		
		Host.press("escape");
		GameData.addGold(1);
		// Quitting saves first, so the gold added while the menu was open is stored: 42 + 1 = 43.
		Host.click(540, 541);
		Assert.True(Host.quit);
		Assert.Equal(43, PlayerPrefs.GetInt("gold0", -1));
	}
	
	[Fact]
	public void shop_sells_the_next_speed_level_only_for_enough_gold(){
		game.start("");
		GameData.addGold(250);
		Host.load("scene_shop");
		Host.frame();
		// Buying level 1 costs 100: 250 - 100 = 150, the level is saved and the power_up sound
		// plays.
		Host.click(651, 336);
		Assert.Equal(150, GameData.getActiveData().gold);
		Assert.Equal(1, GameData.getActiveData().bukiSpeed);
		Assert.Equal(1, PlayerPrefs.GetInt("bukiSpeed0", 0));
		Assert.Equal("power_up", GameObject.Find("One shot audio").audio.clip.name);
		// The next level is priced at 200, more than the 150 left, so the second click changes
		// nothing.
		Assert.NotNull(game.drawn("BUY  200SG"));
		Host.click(651, 336);
		Assert.Equal(150, GameData.getActiveData().gold);
		Assert.Equal(1, GameData.getActiveData().bukiSpeed);
		
		// At level 8 no buy button is drawn any more.
		GameData.addBukiSpeed(7);
		Host.frame();
		Assert.DoesNotContain(Host.drawing, d => d.text.StartsWith("BUY"));
		Host.click(82, 544);
		Assert.Equal("scene_mapselect", Application.loadedLevelName);
		Host.load("scene_shop");
		Host.press("escape");
		Assert.Equal("scene_mapselect", Application.loadedLevelName);
	}
	
	[Fact]
	public void game_over_waits_two_seconds_for_input_and_leaves_by_itself_at_fifteen(){
		game.start("scene_gameover");
		// Input within the first two seconds is ignored; at 2.1 s a click leaves.
		Host.run(1.5f);
		Host.click(400, 300);
		Host.press("escape");
		Assert.Equal("scene_gameover", Application.loadedLevelName);
		Host.run(0.6f);
		Host.click(400, 300);
		Assert.Equal("scene_mapselect", Application.loadedLevelName);
		
		Host.load("scene_gameover");
		// With no input the screen stays until 15 s and leaves by 15.1 s.
		Host.run(14.9f);
		Assert.Equal("scene_gameover", Application.loadedLevelName);
		Host.run(0.2f);
		Assert.Equal("scene_mapselect", Application.loadedLevelName);
	}
	
	[Fact]
	public void ending_shows_the_fires_then_the_text_then_fades_to_the_credits(){
		game.start("");
		Host.load("scene_ending");
		// The fires come back in the order that FindGameObjectsWithTag gives them, and the case
		// relies on that order.
		GameObject[] fires = GameObject.FindGameObjectsWithTag("blakfire");
		GameObject qb = GameObject.Find("Plane_qb");
		Host.run(1.1f);
		Assert.True(fires[0].active);
		Assert.False(fires[1].active);
		Assert.Equal("fire", GameObject.Find("One shot audio").audio.clip.name);
		// By 4.1 s the third fire burns and Plane_qb is hidden; by 5.2 s the first fire is out
		// again.
		Host.run(3f);
		Assert.True(fires[2].active);
		Assert.False(qb.active);
		Host.run(1.1f);
		Assert.False(fires[0].active);
		Host.run(3f);
		Assert.NotNull(game.drawn("ending_text"));
		// By 13.2 s the text is gone and the last picture has only begun to fade in.
		Host.run(5f);
		Assert.Null(game.drawn("ending_text"));
		Assert.InRange(game.drawn("ending_last").color.a, 0f, 0.1f);
		// The loop waits at most 200 frames, 4 s, for Plane_uzu to be removed; by then the last
		// picture is fully shown.
		for(int i=0;i<200 && GameObject.Find("Plane_uzu") != null;i++){
			Host.frame();
		}
		Assert.Null(GameObject.Find("Plane_uzu"));
		Assert.Equal(1f, game.drawn("ending_last").color.a);
		// Three more frames load the credits.
		Host.run(0.06f);
		Assert.Equal("scene_ending2", Application.loadedLevelName);
	}
	
	[Fact]
	public void credits_scroll_up_and_stop_on_the_last_then_a_click_leaves(){
		game.start("scene_ending2");
		// The first frame has already moved the credits up by 0.02 s at 64 a second, to 598.72,
		// and the second page is not drawn yet.
		Assert.Equal(600 - 0.02f * 64, game.drawn("credits0").rect.y, 2);
		Assert.Null(game.drawn("credits1"));
		// A click while the credits still scroll is ignored.
		Host.click(400, 300);
		Assert.Equal("scene_ending2", Application.loadedLevelName);
		Host.run(28.5f);
		// The pages are 600 apart, so the third starts 1800 below the top and reaches it after
		// 1800 / 64 ≈ 28.1 s; by 28.52 s it has stopped at 0, not gone past.
		Assert.Equal(0f, game.drawn("credits2").rect.y);
		Assert.Equal(-600f, game.drawn("credits1").rect.y);
		Host.click(400, 300);
		Assert.Equal("scene_mapselect", Application.loadedLevelName);
		
		Host.load("scene_ending2");
		// Escape also leaves the credits.
		Host.press("escape");
		Assert.Equal("scene_mapselect", Application.loadedLevelName);
	}
}
