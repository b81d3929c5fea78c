/*
 * Draws the main menu each frame with immediate-mode GUI. A start button sets Load and loads the
 * game level, and a second button opens an external store page. While Load is set, a full-screen
 * loading box is drawn. The pause flag drives an overlay that holds Time.timeScale at 0 until
 * either of its buttons clears the flag.
 */
using UnityEngine;

public class MainMenu : MonoBehaviour
{
    RaycastHit hit;
    public bool pause = false;
    public bool Load = false;
    public GUIStyle style;
    public GUIStyle style1;
    public GUIStyle style2;
    public GUIStyle style3;
    public GUIStyle style4;
    public GUIStyle style5;

    void Start()
    {

    }

    void OnGUI()
    {

        if (Load == false)
        {
            // The button is anchored to the bottom-left corner: 360x180 pixels, with its top 180
            // pixels above the screen bottom.
            if (GUI.Button(new Rect(0, Screen.height - 180, 360, 180), string.Empty, style))
            {
                Load = true;
                Application.LoadLevel("GoatSimulatorLevel");
            }
            if (GUI.Button(new Rect(Screen.width - 360, 0, 360, 180), string.Empty, style5))
                Application.OpenURL("https://play.google.com/store/apps/details?id=com.Zenrafen.GoatRushPro");
        }
        if (Load == true)
        {
            GUI.Box(new Rect(0, 0, Screen.width, Screen.height), "Loading...", style1);
        }

        if (pause == true)
        {
            Time.timeScale = 0;
            GUI.Box(new Rect(Screen.width * 0.5f - 0.5f * Screen.width * 0.1f, Screen.height * 0.25f, Screen.width * 0.1f, Screen.height * 0.1f), "Pause", style2);
            if (GUI.Button(new Rect(Screen.width * 0.66f - 15, Screen.height * 0.5f, 30, 30), string.Empty, style))
                pause = false;
            if (GUI.Button(new Rect(Screen.width * 0.33f - 15, Screen.height * 0.5f, 30, 30), string.Empty, style3))
                pause = false;
        }
        // This runs on every OnGUI call, so the first GUI event after pause is cleared restores
        // normal time.
        if (pause == false)
            Time.timeScale = 1;
    }


}
