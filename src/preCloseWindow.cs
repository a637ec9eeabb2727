/*
 * Persists across scenes; pressing Escape resumes the game through LevelProgress, which destroys
 * selfWindow.
 */
using UnityEngine;

public class preCloseWindow : MonoBehaviour
{
	public GameObject selfWindow;
	public static preCloseWindow Instance;
	
	public void  Awake()
	{
		DontDestroyOnLoad (this);
		Instance = this;
	}
	
	public void Update()
	{
		if (Input.GetKeyDown (KeyCode.Escape)) {
			LevelProgress.Instance.preCloseResume();
		}
	}
}
