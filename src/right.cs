/*
 * While io is at height exactly zero, steering resets every frame; touching this texture sets
 * steer to 15, and touching left sets -15. For each touch the left check runs second, and later
 * touches override earlier ones.
 */
using UnityEngine;

public class right : MonoBehaviour {
	
	public GUITexture left;

void Update () {
		
		if(GameObject.Find ("io").transform.position.y==0)
		{
			AxisCarController.steer=0.0f;
			guiTexture.color=Color.grey;
			left.guiTexture.color=Color.grey;
			if (Input.touches.Length > 0) {
	    
	        	for(int i = 0; i < Input.touchCount; i++)
				{
					
	            	if(guiTexture.HitTest(Input.GetTouch(i).position))
					{
						guiTexture.color=Color.white;
						AxisCarController.steer=15.0f;
					}
					
					if(left.guiTexture.HitTest(Input.GetTouch(i).position))
					{
						left.color=Color.white;
						AxisCarController.steer=-15.0f;
					}
					
				}
			}
		}
	}
}
