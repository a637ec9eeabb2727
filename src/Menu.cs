/*
 * Shows level buttons 2 to 20 as unlocked once LevelProgress.los reaches their number, and hides
 * each one's locked placeholder. Start applies this on entry, and Update repeats it so that
 * progress raised while the menu is open shows up at once.
 */
using UnityEngine;

public class Menu : MonoBehaviour
{
	/// <summary>
	/// Unlocked buttons for levels 2 to 20, each paired with the nolevel object of the same number;
	/// level 1 has no pair here.
	/// </summary>
	public GameObject level2;
	public GameObject level3;
	public GameObject level4;
	public GameObject level5;
	public GameObject level6;	
	public GameObject level7;
	public GameObject level8;
	public GameObject level9;
	public GameObject level10;	
	public GameObject level11;
	public GameObject level12;
	public GameObject level13;
	public GameObject level14;
	public GameObject level15;
	public GameObject level16;
	public GameObject level17;
	public GameObject level18;
	public GameObject level19;
	public GameObject level20;	
	/// <summary>
	/// Locked placeholders, each hidden once its level opens. All forty fields must be assigned in
	/// the scene, because a null one throws when its threshold is reached.
	/// </summary>
	public GameObject nolevel2;
	public GameObject nolevel3;
	public GameObject nolevel4;
	public GameObject nolevel5;
	public GameObject nolevel6;	
	public GameObject nolevel7;
	public GameObject nolevel8;
	public GameObject nolevel9;
	public GameObject nolevel10;	
	public GameObject nolevel11;
	public GameObject nolevel12;
	public GameObject nolevel13;
	public GameObject nolevel14;
	public GameObject nolevel15;
	public GameObject nolevel16;
	public GameObject nolevel17;
	public GameObject nolevel18;
	public GameObject nolevel19;
	public GameObject nolevel20;	
	
    /// <summary>
    /// Each check only activates and never deactivates, so with los 5, levels 2 to 5 open and 6 to
    /// 20 stay as set in the scene.
    /// </summary>
    void Start()
    {
        // The threshold equals the level number: los 1 opens nothing here, and los 2 opens level
        // 2.
        if (LevelProgress.los >= 2)
        {
            level2.SetActive(true);
            nolevel2.SetActive(false);
        }
        if (LevelProgress.los >= 3)
        {
            level3.SetActive(true);
            nolevel3.SetActive(false);
        }
        if (LevelProgress.los >= 4)
        {
            level4.SetActive(true);
            nolevel4.SetActive(false);
        }
        if (LevelProgress.los >= 5)
        {
            level5.SetActive(true);
            nolevel5.SetActive(false);
        }
        if (LevelProgress.los >= 6)
        {
            level6.SetActive(true);
            nolevel6.SetActive(false);
        }
        if (LevelProgress.los >= 7)
        {
            level7.SetActive(true);
            nolevel7.SetActive(false);
        }
        if (LevelProgress.los >= 8)
        {
            level8.SetActive(true);
            nolevel8.SetActive(false);
        }
        if (LevelProgress.los >= 9)
        {
            level9.SetActive(true);
            nolevel9.SetActive(false);
        }
        // The checks are independent rather than else-if, so every level at or below los opens in
        // one pass.
        if (LevelProgress.los >= 10)
        {
            level10.SetActive(true);
            nolevel10.SetActive(false);
        }
        if (LevelProgress.los >= 11)
        {
            level11.SetActive(true);
            nolevel11.SetActive(false);
        }
        if (LevelProgress.los >= 12)
        {
            level12.SetActive(true);
            nolevel12.SetActive(false);
        }
        if (LevelProgress.los >= 13)
        {
            level13.SetActive(true);
            nolevel13.SetActive(false);
        }
        if (LevelProgress.los >= 14)
        {
            level14.SetActive(true);
            nolevel14.SetActive(false);
        }
        if (LevelProgress.los >= 15)
        {
            level15.SetActive(true);
            nolevel15.SetActive(false);
        }
        if (LevelProgress.los >= 16)
        {
            level16.SetActive(true);
            nolevel16.SetActive(false);
        }
        if (LevelProgress.los >= 17)
        {
            level17.SetActive(true);
            nolevel17.SetActive(false);
        }
        if (LevelProgress.los >= 18)
        {
            level18.SetActive(true);
            nolevel18.SetActive(false);
        }
        if (LevelProgress.los >= 19)
        {
            level19.SetActive(true);
            nolevel19.SetActive(false);
        }
        // Level 20 is the last pair, so any los above 20 opens the same set as 20.
        if (LevelProgress.los >= 20)
        {
            level20.SetActive(true);
            nolevel20.SetActive(false);
        }
    }
	
	/// <summary>
	/// Uses the same unlock rule as Start, run every frame; SetActive is called even when nothing
	/// changed, since the checks test only los.
	/// </summary>
	void Update () {	
		// For example, if los goes from 3 to 4 while the menu is open, level 4 opens on the next
		// frame.
		if(LevelProgress.los>=2){level2.SetActive(true); nolevel2.SetActive(false);}
		if(LevelProgress.los>=3){level3.SetActive(true); nolevel3.SetActive(false);}
		if(LevelProgress.los>=4){level4.SetActive(true); nolevel4.SetActive(false);}
		if(LevelProgress.los>=5){level5.SetActive(true); nolevel5.SetActive(false);}
		if(LevelProgress.los>=6){level6.SetActive(true); nolevel6.SetActive(false);}
		if(LevelProgress.los>=7){level7.SetActive(true); nolevel7.SetActive(false);}
		if(LevelProgress.los>=8){level8.SetActive(true); nolevel8.SetActive(false);}
		if(LevelProgress.los>=9){level9.SetActive(true); nolevel9.SetActive(false);}
		if(LevelProgress.los>=10){level10.SetActive(true); nolevel10.SetActive(false);}
		if(LevelProgress.los>=11){level11.SetActive(true); nolevel11.SetActive(false);}
		if(LevelProgress.los>=12){level12.SetActive(true); nolevel12.SetActive(false);}
		if(LevelProgress.los>=13){level13.SetActive(true); nolevel13.SetActive(false);}
		if(LevelProgress.los>=14){level14.SetActive(true); nolevel14.SetActive(false);}
		if(LevelProgress.los>=15){level15.SetActive(true); nolevel15.SetActive(false);}
		if(LevelProgress.los>=16){level16.SetActive(true); nolevel16.SetActive(false);}
		if(LevelProgress.los>=17){level17.SetActive(true); nolevel17.SetActive(false);}
		if(LevelProgress.los>=18){level18.SetActive(true); nolevel18.SetActive(false);}
		if(LevelProgress.los>=19){level19.SetActive(true); nolevel19.SetActive(false);}
		// Adding level 21 means a new pair of fields plus a line here and another in Start.
		if(LevelProgress.los>=20){level20.SetActive(true); nolevel20.SetActive(false);}
		
	}
}
