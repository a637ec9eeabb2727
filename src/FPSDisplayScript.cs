/*
 * Counts frames over windows of about one second in Update, and OnGUI draws the last finished
 * count as a label.
 */
using UnityEngine;

public class FPSDisplayScript : MonoBehaviour
{
    private float timeA;
    public int fps = 0;
    public int lastFPS = 0;
    public GUIStyle textStyle;

    void Start()
    {
        timeA = Time.time;
        DontDestroyOnLoad(this);
    }

    void Update()
    {
        if (Time.time - timeA <= 1)
        {
            fps++;
        }
        else
        {
            // The frame that closes the window is counted too, so 59 frames inside the window plus
            // this one gives 60.
            lastFPS = fps + 1;
            timeA = Time.time;
            fps = 0;
        }
    }

    void OnGUI()
    {
        GUI.Label(new Rect(450, 5, 30, 30), "" + lastFPS, textStyle);
    }
}
