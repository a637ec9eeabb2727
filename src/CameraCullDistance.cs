/*
 * Applies the same 32-entry per-layer cull distance array to the camera at start and every frame.
 */
using UnityEngine;

public class CameraCullDistance : MonoBehaviour {
	
	float[] distances = new float[32];
	
	void Start(){
		camera.layerCullDistances = distances;
	}
	
	void Update()
	{
		camera.layerCullDistances = distances;
	}
	
}
