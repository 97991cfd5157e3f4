using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts from an empty scene with slot 0 of new save data active, then loads a scene of
/// the example host and runs its first frame.
/// </summary>
public class game {
	
	public static void start(string scene){
		Host.reset();
		scenes.register();
		GameData.setActiveData(0);
		GameData.loadGameData();
		Host.load(scene);
		Host.frame();
	}
	
	public static DrawnItem drawn(string text){
		return Host.drawing.Find(d => d.text == text);
	}
	
	public static int count(System.Type type){
		return Object.FindObjectsOfType(type).Length;
	}
	
	/// <summary>
	/// An enemy of the type on the stage, named as the game's enemies, with the prefabs of the
	/// stage's boss.
	/// </summary>
	public static GameObject enemy(System.Type type, Vector3 position){
		ene02 boss = GameObject.Find("Prefab_ene02_boss").GetComponent<ene02>();
		GameObject go = new GameObject("Prefab_ene_" + type.Name);
		go.transform.position = position;
		go.AddComponent<HealthController>();
		object e = typeof(GameObject).GetMethod("AddComponent").MakeGenericMethod(type).Invoke(go, null);
		foreach(string name in new string[]{ "_Detonator", "_fireball", "_Prefab_stageClear" }){
			if(type.GetField(name) != null){
				type.GetField(name).SetValue(e, typeof(ene02).GetField(name).GetValue(boss));
			}
		}
		go.AddComponent<drop_item>().item = boss.GetComponent<drop_item>().item;
		go.AddComponent<Rigidbody>();
		go.AddComponent<Animation>().names = new string[]{ "idle", "walk" };
		return go;
	}
	
	public static void hit(GameObject go, int times){
		for(int i=0;i<times;i++){
			go.SendMessage("OnHit", new RayAndHit());
		}
	}
}
