// Stand-in for Unity's standard aircraft scripts (UnityStandardAssets.Vehicles.Aeroplane): a plane that
// flies straight on at a set speed, turned by the device tilt. No flight model.
using UnityEngine;

namespace UnityStandardAssets.Vehicles.Aeroplane
{
	public class AeroplaneController : MonoBehaviour
	{
		public float speed = 40;

		/// <summary>Moves along the plane's forward unless its Rigidbody is kinematic, keeping height while FreezePositionY is set.</summary>
		void Update()
		{
			Rigidbody body = GetComponent<Rigidbody>();
			if (body.isKinematic) return;
			Vector3 next = transform.position + transform.forward * speed * Time.deltaTime;
			if (body.constraints == RigidbodyConstraints.FreezePositionY) next.y = transform.position.y;
			transform.position = next;
		}
	}

	public class AeroplaneUserControl2Axis : MonoBehaviour
	{
		/// <summary>Degrees a second at full tilt.</summary>
		public float turnRate = 45;

		void Update()
		{
			float step = turnRate * Time.deltaTime;
			transform.Rotate(-Input.acceleration.y * step, Input.acceleration.x * step, 0);
		}
	}
}
