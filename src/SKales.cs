/*
 * Scales GUI drawing from a 1024 by 768 layout to the screen, centring it to keep its aspect
 * ratio. Each BeginGUI pushes GUI.matrix and must be matched by an EndGUI, which pops it.
 */
using UnityEngine;
using System.Collections.Generic;

public class SKales : MonoBehaviour 
{
	private static float WIDTH = 1024;
	private static float HEIGHT = 768;
	
	private static List<Matrix4x4> stack = new List<Matrix4x4>();
	
	public static void BeginGUI()
	{
		// Save old matrix
		stack.Add(GUI.matrix);
		
		// Compute scale factor for current resolution
		Matrix4x4 scale = new Matrix4x4();
		float rw    = Screen.width;
		float rh    = Screen.height;
		float ratio = rw / rh;
		
		float factor = 1;
		Vector3 translation = Vector3.zero;
		
		// At 1920 by 1080 the ratio is above 4:3, so factor is 1080/768 = 1.406 and x shifts by
		// (1920 - 1440) / 2 = 240.
		if(ratio < WIDTH / HEIGHT)
		{
			factor = Screen.width / WIDTH;
			translation.y  += (Screen.height - HEIGHT * factor) * 0.5f;
		}
		else 
		{
			factor = Screen.height / HEIGHT;
			translation.x  += (Screen.width - WIDTH * factor) * 0.5f;
		}
		
		scale.SetTRS(translation, Quaternion.identity, Vector3.one * factor);
		
		// Multiply into current
		GUI.matrix *= scale;
	}
	
	public static void EndGUI()
	{
		// Restore old matrix
		GUI.matrix = stack[stack.Count-1];
		stack.RemoveAt(stack.Count-1);
	}
}
