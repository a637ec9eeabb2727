// Stand-in for the banner ad plugin: the members the scripts call, each call reported by one Debug.Log line.
using UnityEngine;

public class IAS_Manager : MonoBehaviour
{
	public static IAS_Manager Instance;
	public string BundleID;

	void Awake()
	{
		Instance = this;
	}

	public void ResetMainBanners()
	{
		Debug.Log("IAS_Manager.ResetMainBanners()");
	}
}
