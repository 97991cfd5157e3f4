/*
 * Keeps three save slots as static state and copies them to and from PlayerPrefs, under keys made
 * of a field name plus the slot number. loadGameData reads every slot. saveGameData writes only
 * the active slot, after stamping its time, and deleteGameData removes one slot's keys and then
 * reloads. Each load or save rebuilds the slot labels in contents.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Text;
public class GameData  {
	private static GUIContent[] contents;
	/// <summary>
	/// updateSaveDataContents builds exactly three labels by index, so it relies on this length.
	/// </summary>
	private static SAVE_DATA[] save_data = new SAVE_DATA[3];
	/// <summary>
	/// -1 means no slot has been chosen; getActiveData loads on first use, and that load selects
	/// slot 0.
	/// </summary>
	private static int _activeData = -1;
	private static bool _isLoaded=false;
	public static GUIContent[] getGUIContents(){
		return GameData.contents;
	}
	public static SAVE_DATA getActiveData(){
		if(_activeData<0){
			GameData.loadGameData();
		}
		return save_data[_activeData];
	}
	
	public static void setActiveData(SAVE_DATA dat){
		save_data[_activeData] = dat;
	}
	public static SAVE_DATA getSaveData(int ino){
		return save_data[ino];
	}
	public static  void setActiveData(int ino){
		_activeData = ino;
	}
	public static void subGold(int igold){
		save_data[_activeData].gold-=igold;
	}
	public static void  addGold(int igold){
		save_data[_activeData].gold+=igold;
		
	}
	public static void  addBukiSpeed(int iadd){
		save_data[_activeData].bukiSpeed+=iadd;
		
	}
	/// <summary>
	/// Missing keys fall back to defaults (newdata -1, hp 100, the rest 0), so a slot that was
	/// never saved reads as NEW. Every in-memory slot is overwritten.
	/// </summary>
	public static void loadGameData(){
		Debug.Log("loadGameData");
		
		if(_activeData<0){
			Debug.Log("debug only :set _activeData = 0");
			_activeData=0;
		}
		for(int i=0;i<save_data.Length;i++){
			save_data[i].newdata = PlayerPrefs.GetInt("newdata"+i.ToString(),-1);
			save_data[i].saveTime = PlayerPrefs.GetString("saveTime"+i.ToString(),"00/00/00 00:00:00" );
			save_data[i].hp = PlayerPrefs.GetInt("hp"+i.ToString(),100);
			save_data[i].gold = PlayerPrefs.GetInt("gold"+i.ToString(),0);
			// nextStage is stored under the key clear; saveGameData and deleteGameData use the
			// same key names.
			save_data[i].nextStage = PlayerPrefs.GetInt("clear"+i.ToString(),0);
			save_data[i].bukiPower = PlayerPrefs.GetInt("bukiPower"+i.ToString(),0);
			save_data[i].bukiSpeed = PlayerPrefs.GetInt("bukiSpeed"+i.ToString(),0);
		}
		Debug.Log("gold: "+save_data[0].gold);
		updateSaveDataContents();
		_isLoaded = true;
	
	}
	/// <summary>
	/// Writes only the active slot. Loading first when nothing is loaded yet discards any in-memory
	/// changes made before then.
	/// </summary>
	public static void saveGameData(){
		if(_isLoaded==false){
			loadGameData();
		}
		Debug.Log("saveGameData");
		if(_activeData<0){
			Debug.Log("_activeData<0");
			_activeData=0;
		}
		
		int i = _activeData;
		
		save_data[_activeData].saveTime = DateTime.Now.ToString("yy/MM/dd HH:mm:ss" );
		// newdata 1 marks the slot as used, so its label shows the save time instead of NEW.
		save_data[_activeData].newdata = 1;
		
	
		PlayerPrefs.SetInt("newdata"+i.ToString(),save_data[i].newdata);
		PlayerPrefs.SetString("saveTime"+i.ToString(),save_data[i].saveTime );
		PlayerPrefs.SetInt("hp"+i.ToString(),save_data[i].hp);
		PlayerPrefs.SetInt("gold"+i.ToString(),save_data[i].gold);
		PlayerPrefs.SetInt("clear"+i.ToString(),save_data[i].nextStage);
		PlayerPrefs.SetInt("bukiPower"+i.ToString(),save_data[i].bukiPower);
		PlayerPrefs.SetInt("bukiSpeed"+i.ToString(),save_data[i].bukiSpeed);
		Debug.Log("save gold: "+save_data[_activeData].gold);
		updateSaveDataContents();
		
	}
	/// <summary>
	/// Reloading resets that slot in memory to the defaults and relabels it NEW.
	/// </summary>
	public static void deleteGameData(int ino){
		Debug.Log("deleteGameData");
		PlayerPrefs.DeleteKey("newdata"+ino.ToString());
		PlayerPrefs.DeleteKey("saveTime"+ino.ToString() );
		PlayerPrefs.DeleteKey("hp"+ino.ToString());
		PlayerPrefs.DeleteKey("gold"+ino.ToString());
		PlayerPrefs.DeleteKey("clear"+ino.ToString());
		PlayerPrefs.DeleteKey("bukiPower"+ino.ToString());
		PlayerPrefs.DeleteKey("bukiSpeed"+ino.ToString());
		loadGameData();
	}
	/// <summary>
	/// Each label is DATA0 plus the slot number, a newline, then the save time or NEW; e.g. an
	/// unsaved slot 2 gives DATA02 and NEW.
	/// </summary>
	private static void updateSaveDataContents(){
		ArrayList ar =new ArrayList();
		
		for(int i=0;i<save_data.Length;i++){
			if(getSaveData(i).newdata==1){
				ar.Add("DATA0"+i+"\n"+getSaveData(i).saveTime);
			}else{
				ar.Add("DATA0"+i+"\nNEW");
			}
		}
		contents =new GUIContent[]{
			new GUIContent((String)ar[0] ),
			new GUIContent((String)ar[1] ),
			new GUIContent((String)ar[2] )
		};


	}
	public static void update_dataToChara(WeaponStateController _WeaponStateController){
		// bukiSpeed indexes this table, so it must lie in 0 to 10. Times fall from 0.6 by 0.05 per
		// step; e.g. bukiSpeed 3 gives 0.45.
		float[] rapid = new float[]{0.6f,0.55f,0.5f,0.45f,0.4f,0.35f,0.3f,0.25f,0.2f,0.15f,0.1f};
			if(_WeaponStateController==null){
				Debug.Log("_WeaponStateController == null");
			}else{
		
		_WeaponStateController.my_shotTime = rapid[GameData.getActiveData().bukiSpeed];
			}
		
	}
}
