/*
 * While io is at height exactly zero, brakes resets every frame; holding this texture sets throtle
 * to 0 and brakes to 1, and the throtle script writes the same statics.
 */
using UnityEngine;

public class brakes : MonoBehaviour {
	



void Update () {
		
		if(GameObject.Find ("io").transform.position.y==0)
		{
			AxisCarController.brakes=0;
			guiTexture.color=Color.grey;
			if (Input.touches.Length > 0) {
	    
	        	for(int i = 0; i < Input.touchCount; i++)
				{
	            	if(guiTexture.HitTest(Input.GetTouch(i).position))
					{
						guiTexture.color=Color.green;
						AxisCarController.throtle=0;
						AxisCarController.brakes=1;
					}
				}
			}
		}
	}
}
