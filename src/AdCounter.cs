/*
 * Counts calls and shows an interstitial ad on every third, then resets.
 */
using UnityEngine;

public class AdCounter : MonoBehaviour {
	
	public static int schet=0;

	public static void RecordAndMaybeShowAd(){
		
		schet++;
		
		
		if(schet > 2){
			
			AdMob_Manager.Instance.showInterstitial(false);
			schet=0;
		}
		
	}
	
}
