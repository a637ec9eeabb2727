/*
 * Sizes the orthographic camera every frame so that floatable screen pixels span one world unit.
 */
using UnityEngine;

public class Prubl : MonoBehaviour {
	
	public float floatable = 100.0f; //the height in pixels
	
	void Update () {
		
		camera.orthographicSize = Screen.height*gameObject.camera.rect.height / floatable/2.0f;
		
	}
}
