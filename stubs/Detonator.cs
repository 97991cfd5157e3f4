// Stand-in for the explosion effect package: only the removal time that the enemies read.
using UnityEngine;

public class Detonator : MonoBehaviour {
	public float destroyTime = 3f;
}
