/*
 * Checks three small scripts in a fresh scene: the drawn cursor follows the pointer, obj_rotate
 * spins its object about y, and Gizmos_DrawSphere records a yellow sphere when selected. Each case
 * resets through game.start, then builds or drives its objects with Host and reads back the
 * recorded drawing or the transform.
 */
using UnityEngine;
using Xunit;

/// <summary>
/// The small scripts: the cursor, spinning and the editor's gizmo.
/// </summary>
public class effect_tests {
	
	[Fact]
	public void cursor_hides_the_system_one_and_draws_at_the_pointer(){
		game.start("scene_stage00");
		Assert.False(Screen.showCursor);
		// A frame must pass after the move, since the cursor is drawn at the pointer during the
		// frame.
		Host.mouse(100, 200);
		Host.frame();
		Assert.Equal(100f, game.drawn("cursor").rect.x);
		Assert.Equal(200f, game.drawn("cursor").rect.y);
	}
	
	[Fact]
	public void spinning_turns_ten_degrees_a_second_about_y(){
		game.start("");
		GameObject go = new GameObject("spin");
		go.AddComponent<obj_rotate>();
		// At 10 degrees a second, one second of scaled time is expected to yaw forward by 10
		// degrees, with no tilt.
		Host.run(1f);
		Vector3 forward = go.transform.forward;
		Assert.Equal(10, System.Math.Atan2(forward.x, forward.z) * 180 / System.Math.PI, 2);
		Assert.Equal(0f, forward.y, 5);
	}
	
	[Fact]
	public void gizmo_draws_a_yellow_sphere_of_its_size_when_selected(){
		game.start("");
		GameObject go = new GameObject("gizmo");
		go.transform.position = new Vector3(1, 2, 3);
		go.AddComponent<Gizmos_DrawSphere>().size = 2;
		go.SendMessage("OnDrawGizmosSelected");
		DrawnItem sphere = Host.drawing.Find(d => d.kind == "Sphere");
		Assert.Equal(Color.yellow, sphere.color);
		// A size of 2 is expected to be recorded as a width of 4, and the object's position as the
		// item's text.
		Assert.Equal(4f, sphere.rect.width);
		Assert.Equal(new Vector3(1, 2, 3).ToString(), sphere.text);
	}
}
