using System;
using UnityEngine;

/// <summary>
/// Camera rig that trails the target from behind at a fixed distance, following only its yaw and a
/// damped height.
/// </summary>
public class SmoothFollow : MonoBehaviour
{
    public Transform target,target1,target2,target3,target4;
    public GameObject target11, target22,target33,target44;
    public float distance = 10.0f;
    public float height = 5.0f;
    public float heightDamping = 2.0f;
    /// <summary>
    /// Used as a per-frame lerp fraction: 3 at 60 fps closes 0.05 of the remaining angle each
    /// frame.
    /// </summary>
    public float rotationDamping = 3.0f;

    [AddComponentMenu("Camera-Control/Smooth Follow")]
    void Update()
    {
    }
    /// <summary>
    /// LateUpdate runs after all Update calls, so the target has already moved this frame.
    /// </summary>
    void LateUpdate()
    {
        // Early out if we don't have a target
        
            if (!target)
                return;

            // Calculate the current rotation angles
            float wantedRotationAngle = target.eulerAngles.y;

            // Pitch and roll of the target are ignored; only yaw and height feed the camera.
            float wantedHeight = target.position.y + height;

            float currentRotationAngle = transform.eulerAngles.y;
            float currentHeight = transform.position.y;


            // Damp the rotation around the y-axis
            currentRotationAngle = Mathf.LerpAngle(currentRotationAngle, wantedRotationAngle, rotationDamping * Time.deltaTime);

            // Damp the height
            currentHeight = Mathf.Lerp(currentHeight, wantedHeight, heightDamping * Time.deltaTime);

            // Convert the angle into a rotation
            Quaternion currentRotation = Quaternion.Euler(0, currentRotationAngle, 0);

            // Set the position of the camera on the x-z plane to:
            // distance meters behind the target
            transform.position = target.position;
            transform.position -= currentRotation * Vector3.forward * distance;

            // Set the height of the camera
            transform.position = new Vector3(transform.position.x, currentHeight, transform.position.z);

            // Always look at the target
            transform.LookAt(target);
        
    }
}
