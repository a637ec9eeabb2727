using UnityEngine;


public class TiltSteering : MonoBehaviour {

	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {

		// Tilt steers only while the object named "io" sits at exactly y = 0; it is looked up by
		// name every frame.
		if (GameObject.Find("io").transform.position.y == 0)
		AxisCarController.steer = Input.acceleration.x/2;
	}
}
