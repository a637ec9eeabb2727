/*
 * Calls ResetMainBanners on start unless reloadIAS is unchecked.
 */
using UnityEngine;

public class levelmen : MonoBehaviour 
{
	public bool reloadIAS = true;
	
	void Start () 
	{
		
		if(reloadIAS)
		{
			IAS_Manager.Instance.ResetMainBanners();
		}
	}
}
