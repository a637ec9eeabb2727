using UnityEngine;

public class LevelLabel : MonoBehaviour {

	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// Refreshed every frame so the counter follows LevelProgress.los as it changes.
		guiText.text = "los "+LevelProgress.los;
	}
}
