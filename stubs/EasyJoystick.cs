// Stand-in for the EasyJoystick touch joystick package: reads the pointer as a virtual stick.
using UnityEngine;

public class EasyJoystick : MonoBehaviour
{
	public Vector2 JoystickAxis;
	public float radius = 50;
	bool holding;

	/// <summary>While the pointer is held after going down within radius of the stick's screen centre, the axis is its offset / radius, at most 1 long.</summary>
	void Update()
	{
		Vector3 offset = Input.mousePosition - transform.position;
		offset.z = 0;
		if (Input.GetMouseButtonDown(0)) holding = offset.sqrMagnitude <= radius * radius;
		holding = holding && Input.GetMouseButton(0);
		offset = holding ? offset * (1 / radius) : Vector3.zero;
		if (offset.sqrMagnitude > 1) offset.Normalize();
		JoystickAxis = new Vector2(offset.x, offset.y);
	}
}
