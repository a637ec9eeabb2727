/*
 * Handles a release on a menu element by switching on screenName. Numbered level entries load that
 * level and then call showInterstitial(false) and ResetMainBanners. The other names restart or
 * advance the level, swap screens, resume, open a link or quit. Every level change goes through
 * LevelProgress.loadLevel, which drops calls while a load is running.
 */
using UnityEngine;

public class MenuControl : MonoBehaviour
{
	/// <summary>
	/// Must match one of the case labels exactly, including case and spaces; otherwise the default
	/// branch only logs.
	/// </summary>
	public string screenName;
	public AudioClip hoverAudio;
	
	/// <summary>
	/// These four references are used only by the next case and must be assigned for it.
	/// </summary>
	public Camera camera_enable;
	public Camera camera_disable;
	public GameObject screen_enable;
	public GameObject screen_disable;

    private string moreGamesURL = "https://store.example/apps/developer?id=Sample+Studio";

    private string curGameURL = "https://store.example/apps/details?id=com.example.helicopterbuild";



    /// <summary>
    /// Unity calls this when a mouse press that began on this object's collider or GUI element is
    /// released.
    /// </summary>
    void OnMouseUp()
    {
        switch (screenName)
        {
            case "level 1":
				// The level name passed on is the bare number, so level scenes must be named "1"
				// to "20" for Levels to match curLevel against los.
				guiTexture.color = Color.green;
				// If a load is already running, loadLevel ignores this call, but the
				// showInterstitial and ResetMainBanners calls below still run.
				LevelProgress.Instance.loadLevel("1");
				AdMob_Manager.Instance.showInterstitial(false);
				// Finds the object named Game Manager on every click; if it is absent, Find
				// returns null and this line throws after the load has begun.
				GameObject.Find("Game Manager").GetComponent<IAS_Manager>().ResetMainBanners();
                break;
            // Each level case repeats the level 1 steps, and only the string passed to loadLevel
            // differs.
            case "level 2":
				guiTexture.color = Color.green;
				LevelProgress.Instance.loadLevel("2");
				AdMob_Manager.Instance.showInterstitial(false);
				GameObject.Find("Game Manager").GetComponent<IAS_Manager>().ResetMainBanners();
                break;
            case "level 3":
				guiTexture.color = Color.green;
				LevelProgress.Instance.loadLevel("3");
				AdMob_Manager.Instance.showInterstitial(false);
				GameObject.Find("Game Manager").GetComponent<IAS_Manager>().ResetMainBanners();
                break;
            case "level 4":
				guiTexture.color = Color.green;
				LevelProgress.Instance.loadLevel("4");
				AdMob_Manager.Instance.showInterstitial(false);
				GameObject.Find("Game Manager").GetComponent<IAS_Manager>().ResetMainBanners();
                break;
            case "level 5":
				guiTexture.color = Color.green;
				LevelProgress.Instance.loadLevel("5");
				AdMob_Manager.Instance.showInterstitial(false);
				GameObject.Find("Game Manager").GetComponent<IAS_Manager>().ResetMainBanners();
                break;
            case "level 6":
				guiTexture.color = Color.green;
				LevelProgress.Instance.loadLevel("6");
				AdMob_Manager.Instance.showInterstitial(false);
				GameObject.Find("Game Manager").GetComponent<IAS_Manager>().ResetMainBanners();
                break;
            case "level 7":
				guiTexture.color = Color.green;
				LevelProgress.Instance.loadLevel("7");
				AdMob_Manager.Instance.showInterstitial(false);
				GameObject.Find("Game Manager").GetComponent<IAS_Manager>().ResetMainBanners();
                break;
            case "level 8":
				guiTexture.color = Color.green;
				LevelProgress.Instance.loadLevel("8");
				AdMob_Manager.Instance.showInterstitial(false);
				GameObject.Find("Game Manager").GetComponent<IAS_Manager>().ResetMainBanners();
                break; 
            case "level 9":
				guiTexture.color = Color.green;
				LevelProgress.Instance.loadLevel("9");
				AdMob_Manager.Instance.showInterstitial(false);
				GameObject.Find("Game Manager").GetComponent<IAS_Manager>().ResetMainBanners();
                break;
            case "level 10":
				guiTexture.color = Color.green;
				LevelProgress.Instance.loadLevel("10");
				AdMob_Manager.Instance.showInterstitial(false);
				GameObject.Find("Game Manager").GetComponent<IAS_Manager>().ResetMainBanners();
                break;
            case "level 11":
				guiTexture.color = Color.green;
				LevelProgress.Instance.loadLevel("11");
				AdMob_Manager.Instance.showInterstitial(false);
				GameObject.Find("Game Manager").GetComponent<IAS_Manager>().ResetMainBanners();
                break;
            case "level 12":
				guiTexture.color = Color.green;
				LevelProgress.Instance.loadLevel("12");
				AdMob_Manager.Instance.showInterstitial(false);
				GameObject.Find("Game Manager").GetComponent<IAS_Manager>().ResetMainBanners();
                break;
            case "level 13":
				guiTexture.color = Color.green;
				LevelProgress.Instance.loadLevel("13");
				AdMob_Manager.Instance.showInterstitial(false);
				GameObject.Find("Game Manager").GetComponent<IAS_Manager>().ResetMainBanners();
                break;
            case "level 14":
				guiTexture.color = Color.green;
				LevelProgress.Instance.loadLevel("14");
				AdMob_Manager.Instance.showInterstitial(false);
				GameObject.Find("Game Manager").GetComponent<IAS_Manager>().ResetMainBanners();
                break;
            case "level 15":
				guiTexture.color = Color.green;
				LevelProgress.Instance.loadLevel("15");
				AdMob_Manager.Instance.showInterstitial(false);
				GameObject.Find("Game Manager").GetComponent<IAS_Manager>().ResetMainBanners();
                break;
            case "level 16":
				guiTexture.color = Color.green;
				LevelProgress.Instance.loadLevel("16");
				AdMob_Manager.Instance.showInterstitial(false);
				GameObject.Find("Game Manager").GetComponent<IAS_Manager>().ResetMainBanners();
                break;
            case "level 17":
				guiTexture.color = Color.green;
				LevelProgress.Instance.loadLevel("17");
				AdMob_Manager.Instance.showInterstitial(false);
				GameObject.Find("Game Manager").GetComponent<IAS_Manager>().ResetMainBanners();
                break;
            case "level 18":
				guiTexture.color = Color.green;
				LevelProgress.Instance.loadLevel("18");
				AdMob_Manager.Instance.showInterstitial(false);
				GameObject.Find("Game Manager").GetComponent<IAS_Manager>().ResetMainBanners();
                break;
            case "level 19":
				guiTexture.color = Color.green;
				LevelProgress.Instance.loadLevel("19");
				AdMob_Manager.Instance.showInterstitial(false);
				GameObject.Find("Game Manager").GetComponent<IAS_Manager>().ResetMainBanners();
                break;
            case "level 20":
				guiTexture.color = Color.green;
				LevelProgress.Instance.loadLevel("20");
				AdMob_Manager.Instance.showInterstitial(false);
				GameObject.Find("Game Manager").GetComponent<IAS_Manager>().ResetMainBanners();
                break;					
			// Returns through the same loader as the levels, followed by the same two manager
			// calls.
			case "menu":
				LevelProgress.Instance.loadLevel("menu");
				AdMob_Manager.Instance.showInterstitial(false);
				GameObject.Find("Game Manager").GetComponent<IAS_Manager>().ResetMainBanners();
                break;
			case "moregames":
                // Opens the link with the platform's URL handler and leaves game state unchanged.
                Application.OpenURL(moreGamesURL);
                break;
			case "rate":
                Application.OpenURL(curGameURL);
                break;
			case "restart":
				// Restart reloads curLevel with a white tint and makes no manager calls.
				guiTexture.color = Color.white;
				LevelProgress.Instance.loadLevel(LevelProgress.Instance.curLevel);
                break;					
			case "next":
				// Swaps cameras and screen objects in place without loading a scene.
				camera_disable.enabled = false;
				camera_enable.enabled = true;
				screen_enable.SetActive(true);
				screen_disable.SetActive(false);
				break;
				
			case "lvl_next":
				// Parses curLevel as an integer and adds one, so "7" loads "8"; when curLevel is
				// not numeric, such as "Menu", int.Parse throws.
				LevelProgress.Instance.loadLevel((int.Parse(LevelProgress.Instance.curLevel)+1).ToString());
				break;
			case "lvl_restart":
				// Same reload as restart, plus a ResetMainBanners call.
				LevelProgress.Instance.loadLevel(LevelProgress.Instance.curLevel);
				GameObject.Find("Game Manager").GetComponent<IAS_Manager>().ResetMainBanners();
				break;
			case "close_preclose":
				// Hands control to LevelProgress, which clears isPreClose, destroys the pre-close
				// window and restores the time scale.
				LevelProgress.Instance.preCloseResume();
				break;
			case "quit":
                // Application.Quit does nothing in the editor.
                Application.Quit();
                break;
            default:
                // Reached for any unmatched screenName, and nothing else happens.
                Debug.Log("Unknown menu control option!");
                break;
        }
    }
}
