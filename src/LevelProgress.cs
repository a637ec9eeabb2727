/*
 * Keeps one persistent instance, reached through Instance, that stores progress in the static los,
 * saves it to PlayerPrefs and loads levels through a Loading scene. While interstitialPending is
 * set, it waits there for up to three seconds. loadLevel sets curLevel, and it drops any request
 * made while a load is running.
 */
using UnityEngine;
using System.Collections;

public class LevelProgress : MonoBehaviour
{
	public int plos;
	public static int los;
	public string curLevel;
	public Transform preCloseScreen;
	public Transform loadingPrefab;
	public bool isPreClose=false;
	private bool isLoading=false;
	public static LevelProgress Instance;
	
	public bool interstitialPending;
	
	int totalFails = 0;
	
	/// <summary>
	/// Used as the modulus in shouldDisplayFailAd, so it must be nonzero.
	/// </summary>
	public int adPopFailsAmount = 3;
	
	public string admobAccountID = "xxxxxxxxxxxxxxxx";
	public string interstitialID = "ca-app-pub-xxxxxxxxxxxxxxxx/xxxxxxxxxx";
	public string bannerID = "ca-app-pub-xxxxxxxxxxxxxxxx/xxxxxxxxxx";
	
	void  Awake()
	{
		DontDestroyOnLoad(this);
		Instance=this;	
	}

    void Start()
    {
		
		if(admobAccountID == "xxxxxxxxxxxxxxxx" || admobAccountID == string.Empty)
		{
			Debug.LogWarning("Admob account ID has not been set!");
		}
		
		if(interstitialID == "ca-app-pub-xxxxxxxxxxxxxxxx/xxxxxxxxxx" || interstitialID == string.Empty)
		{
			Debug.LogWarning("Interstitial ID has not been set!");
		}
		
		if(bannerID == "ca-app-pub-xxxxxxxxxxxxxxxx/xxxxxxxxxx" || bannerID == string.Empty)
		{
			Debug.LogWarning("Banner ID has not been set!");
		}
		
		Screen.sleepTimeout = SleepTimeout.NeverSleep;
		Instance.interstitialPending=true;
		
		loadSaveData ();		
		loadLevel ("Menu");
    }
	
	void Update()
	{
		plos = los;
		// isPreClose stops a second Escape from stacking another pre-close screen, and
		// preCloseResume clears it.
		if (Input.GetKeyDown (KeyCode.Escape) && isPreClose==false) {
			isPreClose=true;
			Instantiate(preCloseScreen);
			Time.timeScale=0.0001f;
		}
	}
	
	public void loadSaveData()
	{
	   if (PlayerPrefs.HasKey("los")) 
	   {
			los = PlayerPrefs.GetInt("los");
	  	}else{
		   	 // With no saved value, progress starts at 1.
		   	 los = 1;
		}
	}
	
	public void updateSaveData()
	{
	   PlayerPrefs.SetInt("los", los);
	}
	
	public void preCloseResume()
	{
		Instance.isPreClose=false;
		Destroy(preCloseWindow.Instance.selfWindow);
		Time.timeScale=1.0f;
	}
	
	public void loadLevel(string level)
	{
		// Requests made while a load is in progress are dropped.
		if(isLoading==false)
		{
			isLoading=true;
			StartCoroutine(loadLevelRoutine(level));
			curLevel=level;
			// Resetting timeScale matters because a scale of 0 keeps Time.deltaTime at 0, and then
			// the three-second wait could never end by time.
			Time.timeScale=1.0f;
		}
	}
	
	
	
	IEnumerator loadLevelRoutine(string level)
	{
		Application.LoadLevel ("Loading");
		
		yield return null;
		float loadingTime = 0.0f;
		
		if(interstitialPending)
		{
			// Holds on the Loading scene until three seconds pass or another script clears
			// interstitialPending.
			do
			{
				loadingTime+=Time.deltaTime;
				yield return null;
			}while(loadingTime < 3.0f && interstitialPending);
		}
		
		AsyncOperation asyncOperation = Application.LoadLevelAdditiveAsync(level);
		
		do
		{
			loadingTime+=Time.deltaTime;
			yield return null;
		}while(asyncOperation.isDone == false);
		
		// The tagged Loading object is removed once the additive load finishes, and only then are
		// new loads accepted.
		DestroyImmediate(GameObject.FindWithTag("Loading"));
		isLoading=false;
	}
	
	public void incLos()
	{
		los++;
		updateSaveData();
	}
	
	public int getLos()
	{
		return los;
	}
	
	public bool shouldDisplayFailAd()
	{
		// With adPopFailsAmount 3, fails 3, 6 and 9 return true, and zero fails never does.
		if(totalFails%adPopFailsAmount==0 && totalFails > 0)
		{
			return true;
		}
		return false;
	}
	
	public void incTotalFails()
	{
		totalFails++;
	}
	
}
