/*
 * A touch that begins on this GUI texture tints it green and loads the Menu level.
 */
using UnityEngine;

public class GoMenu : MonoBehaviour {

	void Update () {
	
		if (Input.touches.Length > 0) {
	        for(int i = 0; i < Input.touchCount; i++) {
	            if(guiTexture.HitTest(Input.GetTouch(i).position)) {
					if(Input.GetTouch(i).phase == TouchPhase.Began) {
						guiTexture.color = Color.green;
						LevelProgress.Instance.loadLevel("Menu");
					}				
				}
				
				// This check sits outside the hit test, so any touch ending anywhere resets the
				// colour to gray.
				if(Input.GetTouch(i).phase == TouchPhase.Ended)
				{
						guiTexture.color = Color.gray;
				}
			}
		}
	}
}
