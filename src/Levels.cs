/*
 * Calls showInterstitial(false), then raises los only when curLevel matches it as text, so los 4
 * with level "4" gives 5. It then freezes time.
 */
using UnityEngine;

public class Levels : MonoBehaviour {
		
	void Start(){
		
		AdMob_Manager.Instance.showInterstitial(false);
		
		GameObject.Find("AdmobAdAgent").GetComponent<IAS_Manager>().ResetMainBanners();
		
		LevelProgress.Instance.interstitialPending=true;
		
		if(LevelProgress.Instance.getLos().ToString() == LevelProgress.Instance.curLevel)
		{
			LevelProgress.Instance.incLos ();
		}
		
		Time.timeScale = 0.0f;
		
	}	
}
