/*
 * Moves the object across the ground plane by device tilt, clamping the tilt vector to length one.
 */
using UnityEngine;

public class Acceleration : MonoBehaviour 
{
	public float speed=10f;
	void Update () {
		Vector3 dir=Vector3.zero;
		dir.x=Input.acceleration.x;
		dir.z=Input.acceleration.y;
		if(dir.sqrMagnitude>1){
			dir.Normalize();
		}
		transform.Translate(dir*speed*Time.deltaTime);
	}
}
