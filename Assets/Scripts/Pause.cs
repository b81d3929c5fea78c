/*
 * Manages the in-game pause and end-of-round screens. Escape or the corner button sets pause, and
 * OnGUI then freezes time and offers resume or a return to the menu. When another component sets
 * pause2, time freezes, the Points component on Player draws the scores, and the player can go to
 * the menu or restart. Any level load sets Load, which hides both panels and shows a full-screen
 * loading box instead.
 */
using UnityEngine;

public class Pause : MonoBehaviour
{
    RaycastHit hit;
    public bool pause = false;
    public bool pause2 = false;
    public bool Load = false;
    public GUIStyle style;
    public GUIStyle style1;
    public GUIStyle style2;
    public GUIStyle style3;
    public GUIStyle style4;
    public GUIStyle style5;
    public Transform Player;

    public int X;
    public int Y;

    void Start()
    {
        Time.timeScale = 1;
        // Screen size is cached once here, so the GUI rects do not follow later resolution
        // changes.
        X = Screen.width;
        Y = Screen.height;
    }

    void Update()
    {
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            pause = !pause;
        }
    }

    void OnGUI()
    {
        if (pause == false && pause2 == false)
        {
            if (GUI.Button(new Rect(X * 0.88f, Y * 0.1f, 50, 50), string.Empty, style))
                pause = true;
        }


        if (pause == true && Load == false)
        {
            Time.timeScale = 0;
            GUI.Box(new Rect(X * 0.5f - 0.5f * X * 0.1f, Y * 0.25f, X * 0.1f, Y * 0.1f), "Pause", style2);
            // The resume button is 240x120, centred horizontally on two-thirds of the screen
            // width.
            if (GUI.Button(new Rect(X * 0.66f - 120, Y * 0.5f, 240, 120), string.Empty, style4))
            {
                pause = false;
                Time.timeScale = 1;
            }

            if (GUI.Button(new Rect(X * 0.33f - 15, Y * 0.5f, 120, 120), string.Empty, style3))
            {
                Application.LoadLevel("MainMenu");
                Load = true;
            }
        }


        if (pause2 == true && Load == false)
        {
            Time.timeScale = 0;
            // ShowPoints issues GUI calls, so it has to run inside OnGUI, as it does here.
            Player.GetComponent<Points>().ShowPoints();
            if (GUI.Button(new Rect(X * 0.33f - 60, Y * 0.5f, 120, 120), string.Empty, style3))
            {
                Application.LoadLevel("MainMenu");
                Load = true;
            }
            if (GUI.Button(new Rect(X * 0.66f - 60, Y * 0.5f, 120, 120), string.Empty, style1))
            {
                // Reloading the current level index restarts the round.
                Application.LoadLevel(Application.loadedLevel);
                Load = true;
            }
        }
        if (Load == true)
            GUI.Box(new Rect(0, 0, X, Y), "Loading...", style5);
    }
}
