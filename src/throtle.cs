/*
 * While io is at height exactly zero, throttle resets every frame; holding this texture sets
 * throtle to 1 and brakes to 0, the reverse of the brakes script.
 */
using UnityEngine;

public class throtle : MonoBehaviour {
	



void Update () {
		
		if(GameObject.Find ("io").transform.position.y==0)
		{
			AxisCarController.throtle=0;
			guiTexture.color=Color.grey;
			if (Input.touches.Length > 0) {
	    
	        	for(int i = 0; i < Input.touchCount; i++)
				{
	            	if(guiTexture.HitTest(Input.GetTouch(i).position))
					{
						guiTexture.color=Color.green;
						AxisCarController.throtle=1;
						AxisCarController.brakes=0;
					}
				}
			}
		}
	}
}
