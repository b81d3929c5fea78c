/*
 * Tracks the score and counters kept in PlayerPrefs and reacts to character-controller hits by
 * tag. Start loads the score, high score, bumper car count and roof count. A hit adds points,
 * removes the object, shows a timed roof or full-version banner and saves a new high score. When
 * counts or the score reach set values, it sends named messages to the object called Player. Pause
 * calls ShowPoints to draw the results.
 */
using UnityEngine;
using System.Collections;

public class Points : MonoBehaviour {
    RaycastHit hit;
    public int h;
    public int HighScore;
    public int BumperCars;
    public GUIStyle style;
    public GUIStyle style2;
    public GUIStyle style3;
    public GUIStyle style4;
    public bool Win = false;
    public bool Pro = false;
    public bool CarRoof = false;
    public int CarRoofs;

    public int X;
    public int Y;

    void Start()
    {
        h = PlayerPrefs.GetInt("Point2");
        HighScore = PlayerPrefs.GetInt("HighScore");
        BumperCars = PlayerPrefs.GetInt("BumperCars");
        CarRoofs = PlayerPrefs.GetInt("CarRoofs");
        X = Screen.width;
        Y = Screen.height;
    }
    void OnGUI ()
    {
        // The score label is hidden whenever time is scaled, which happens on the pause and end
        // screens.
        if (Time.timeScale == 1)
            GUI.Label(new Rect(X * 0.12f, Y * 0.1f, X, Y), "Score: " + h, style);
        if (Pro == true)
        {
            GUI.Box(new Rect(0, 0, X, Y * 0.3f), "Full version only!", style3);
            if (GUI.Button(new Rect(0, 0, X, Y), "Get pro!", style4))
                Application.OpenURL("https://play.google.com/store/apps/details?id=com.Zenrafen.GoatRushPro");
        }

        if (CarRoof == true)
            GUI.Box(new Rect(0, 0, X, Y), "Roof Climb " + CarRoofs + "/5!!", style3);
    }

    IEnumerator OnControllerColliderHit(ControllerColliderHit hit)
    {
        if (hit.gameObject.tag == "Ton")
        {
            h = h + 20;
            // Retagging first keeps repeated contacts during the one-second wait from scoring
            // again.
            hit.gameObject.tag = "Untagged";
            yield return new WaitForSeconds(1);
            Destroy(hit.collider.gameObject);
        }
        if (hit.gameObject.tag == "BumperCar")
        {
            h = h + 100;
            BumperCars++;
            Destroy(hit.collider.gameObject);
        }

        // This is checked on every hit, so the message is sent again on each later collision while
        // the count stays at 3.
        if (BumperCars == 3)
            GameObject.Find("Player").SendMessage("CrashBumperCars");

        if (CarRoofs == 5)
            GameObject.Find("Player").SendMessage("JumpAllCarRoofs");

        if (hit.gameObject.tag == "CarRoof")
        {
            h = h + 100;
            CarRoofs++;
            Destroy(hit.collider.gameObject);
            CarRoof = true;
            // The roof banner stays up for five seconds of scaled time.
            yield return new WaitForSeconds(5);
            CarRoof = false;
        }
        // Once set, Win stays true for the rest of the round and switches ShowPoints to the NEW
        // label. The high score is the only value written back.
        if (HighScore < h)
        {
            Win = true;
            HighScore = h;
            PlayerPrefs.SetInt("HighScore", HighScore);
        }
        if (hit.gameObject.tag == "Wall")
        {
            Pro = true;
            yield return new WaitForSeconds(5);
            Pro = false;
        }
        if (h == 1000)
            GameObject.Find("Player").SendMessage("One");
        if (h == 2500)
            GameObject.Find("Player").SendMessage("Two");
        if (h == 5000)
            GameObject.Find("Player").SendMessage("Three");
        if (h == 10000)
            GameObject.Find("Player").SendMessage("Four");
        if (h == 20000)
            GameObject.Find("Player").SendMessage("Five");

    }

    public void ShowPoints ()
    {
        GUI.Box(new Rect(X * 0.5f - 0.5f * X * 0.1f, Y * 0.1f, X * 0.1f, Y * 0.1f), "Your score: " + h, style2);
        if (Win == false)
            GUI.Box(new Rect(X * 0.5f - 0.5f * X * 0.1f, Y * 0.25f, X * 0.1f, Y * 0.1f), "Highscore: " + HighScore, style2);
        if (Win == true)
            GUI.Box(new Rect(X * 0.5f - 0.5f * X * 0.1f, Y * 0.25f, X * 0.1f, Y * 0.1f), "NEW Highscore: " + HighScore, style2);
    }
}
