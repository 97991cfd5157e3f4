using UnityEngine;

/// <summary>
/// A check that a stage's scripts have started.
/// </summary>
public class GTest {
	public static void test01(){
		Debug.Log("GTest.test01");
	}
}
