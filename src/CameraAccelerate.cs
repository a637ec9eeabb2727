/*
 * Tilts the camera by adding device acceleration to yaw and pitch angles every frame, so turn
 * speed depends on frame rate.
 */
using UnityEngine;

public class CameraAccelerate : MonoBehaviour {
	private float hRotation;
	private float vRotation;	
	private float cameraMovementSpeed = 1.0f;

	void Update () {
		hRotation -= Input.acceleration.y * cameraMovementSpeed;
		vRotation += Input.acceleration.x * cameraMovementSpeed;		
		transform.rotation = Quaternion.Euler (vRotation, hRotation, 0);
	}
}
