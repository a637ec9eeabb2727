/*
 * While the object named io is at height exactly zero, steering resets to zero every frame, and
 * holding this texture sets it to -1.5.
 */
using UnityEngine;

public class LeftButton : MonoBehaviour {
	



void Update () {
		
		if(GameObject.Find ("io").transform.position.y==0)
		{
			AxisCarController.steer=0.0f;
			guiTexture.color=Color.grey;
			if (Input.touches.Length > 0) {
	    
	        	for(int i = 0; i < Input.touchCount; i++)
				{
	            	if(guiTexture.HitTest(Input.GetTouch(i).position))
					{
						guiTexture.color=Color.green;
						AxisCarController.steer=-1.5f;
					}
				}
			}
		}
	}
}
