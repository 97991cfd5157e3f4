using System;
using UnityEngine;

/// <summary>
/// Does the engine's part: starts on scene_title, runs the typed commands as frames of input, and
/// prints the level where it changed and what the GUI drew on the last frame.
/// </summary>
public class Program {
	
	public static void Main(){
		scenes.register();
		Host.load("scene_title");
		Host.frame();
		string level = null;
		string line = string.Empty;
		while(line != null && !Host.quit){
			string[] w = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
			if(w.Length > 0){
				if(w[0] == "quit"){
					break;
				}
				try{
					command(w);
				}catch(Exception e){
					Console.WriteLine("error: " + e.Message);
				}
			}
			if(Application.loadedLevelName != level){
				// One frame of the new level, so that its drawing is the one shown.
				Host.frame();
				level = Application.loadedLevelName;
				Console.WriteLine("level " + level);
			}
			foreach(DrawnItem d in Host.drawing){
				Rect r = d.rect;
				Console.WriteLine(d.kind + " " + r.x + "," + r.y + "," + r.width + "," + r.height + " " + d.text.Replace("\n", " ") + (d.color.a < 1 ? " alpha " + d.color.a.ToString("0.00") : ""));
			}
			line = Console.ReadLine();
		}
		if(Host.quit){
			Console.WriteLine("the game quit");
		}
	}
	
	static float f(string s){
		return float.Parse(s, System.Globalization.CultureInfo.InvariantCulture);
	}
	
	static void command(string[] w){
		switch(w[0]){
		case "click":
			if(w.Length > 3 && w[3] == "ctrl"){
				Host.hold("leftcontrol");
			}
			Host.click(f(w[1]), f(w[2]));
			Host.release("leftcontrol");
			return;
		case "key":
			Host.press(w[1]);
			return;
		case "mouse":
			Host.mouse(f(w[1]), f(w[2]));
			break;
		case "hold":
			Host.hold("mouse0");
			break;
		case "release":
			Host.release("mouse0");
			break;
		case "move":
			GameObject.Find("Prefab_homura").transform.position = new Vector3(f(w[1]), f(w[2]), f(w[3]));
			break;
		case "wait":
			Host.run(f(w[1]));
			return;
		case "load":
			Host.load(w[1]);
			break;
		default:
			Console.WriteLine("commands: click X Y [ctrl], key NAME, mouse X Y, hold, release, move X Y Z, wait S, load SCENE, quit");
			return;
		}
		Host.frame();
	}
}
