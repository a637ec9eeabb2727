// Stand-in for the interstitial ad plugin: the members the scripts call, each call reported by one Debug.Log line.
using UnityEngine;

public class AdMob_Manager : MonoBehaviour
{
	public static AdMob_Manager Instance;

	void Awake()
	{
		Instance = this;
	}

	public void showInterstitial(bool option)
	{
		Debug.Log("AdMob_Manager.showInterstitial(" + option + ")");
	}
}
