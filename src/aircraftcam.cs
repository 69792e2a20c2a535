using UnityEngine;

/// <summary>
/// The tilt mode's camera: sits distance behind and height above the target along the target's own
/// forward, and looks at it.
/// </summary>
public class aircraftcam : MonoBehaviour {
	public Transform target;
	public float distance = 10.0f;
	public float height = 5.0f;

	void LateUpdate () {
		if (!target)
			return;
		transform.position = target.position - target.forward * distance + Vector3.up * height;
		transform.LookAt (target);
	}
}
