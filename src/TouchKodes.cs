/*
 * Moves the object by device tilt, capping the tilt vector at length 1 and scaling by deltaTime so
 * that speed is in units per second.
 */
using UnityEngine;

public class TouchKodes : MonoBehaviour {
	public float speed = 10;
	
void Update () {
    Vector3 dir = Vector3.zero;
    dir.x = -Input.acceleration.y;
    dir.z = Input.acceleration.x;
    if (dir.sqrMagnitude > 1)
        dir.Normalize();

    dir *= Time.deltaTime;
    transform.Translate(dir * speed);
}
}
