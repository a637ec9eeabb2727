/*
 * Counts a fail, sets interstitialPending on every adPopFailsAmount-th fail so the next load waits
 * up to three seconds, freezes game time and plays the clip.
 */
using UnityEngine;

public class GameEnd : MonoBehaviour {
	
	public AudioClip sodn;
	
	void Start () {
		AdCounter.RecordAndMaybeShowAd();
		GameObject.Find("AdmobAdAgent").GetComponent<IAS_Manager>().ResetMainBanners();
		
		LevelProgress.Instance.incTotalFails();		
		if(LevelProgress.Instance.shouldDisplayFailAd())
		{
			LevelProgress.Instance.interstitialPending=true;
		}
		
		Time.timeScale = 0.0f;
		audio.PlayOneShot(sodn);
	}	
}
