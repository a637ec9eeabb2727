/*
 * Sends the game to the Menu level as soon as this object starts.
 */
using UnityEngine;

public class Loadmono : MonoBehaviour
{
	void  Start ()
	{
		LevelProgress.Instance.loadLevel("Menu");
	}
}
