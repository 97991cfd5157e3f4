/*
 * Spins its object about one local axis at a fixed rate, with the axis chosen by a private
 * rotation type.
 */
using UnityEngine;

public enum ROTETE_TYPE{
	ROTETE_X,
	ROTETE_Y,
	ROTETE_Z,

}
public class obj_rotate : MonoBehaviour {

	float _speed =  10;
	ROTETE_TYPE _roteteType = ROTETE_TYPE.ROTETE_Y;
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void FixedUpdate () {

		switch(_roteteType){
			case ROTETE_TYPE.ROTETE_X:
				// Inside FixedUpdate, Time.deltaTime is the fixed step, so this turns 10 degrees
				// per second.
				transform.Rotate(Vector3.right, Time.deltaTime * _speed);
				break;
			case ROTETE_TYPE.ROTETE_Y:
				transform.Rotate(Vector3.up, Time.deltaTime * _speed);
				break;
			case ROTETE_TYPE.ROTETE_Z:
				transform.Rotate(Vector3.forward, Time.deltaTime * _speed);
				break;
			default:
				break;
		}
	}
}
