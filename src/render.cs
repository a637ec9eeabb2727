/*
 * Turns this object's renderer on when it starts.
 */
using UnityEngine;

public class render : MonoBehaviour {
	
	void Start () {
	
		renderer.enabled = true;
	}
	
}
