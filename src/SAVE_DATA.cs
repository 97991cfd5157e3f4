/*
 * A value struct of save fields, so edits to a copy must be written back.
 */
using UnityEngine;

public struct SAVE_DATA {
	public int newdata;
	public string saveTime;
	public int hp;
	public int gold;
	public int nextStage;
	public int bukiPower;
	public int bukiSpeed;
}
