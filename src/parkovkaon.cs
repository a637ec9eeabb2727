using UnityEngine;

public class parkovkaon : MonoBehaviour {
	public GameObject size;
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
		
		// The marker shows only while Drivetrain.ou is exactly zero.
		if (Drivetrain.ou!=0){
			size.SetActive(false);
		}
		if (Drivetrain.ou==0){
			size.SetActive(true);
		}
		
	}
}
