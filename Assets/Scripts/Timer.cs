/*
 * Counts the timer down each frame. At zero it ends the round once, setting pause2 on this
 * object's Pause component and showing an interstitial through CBBinding. While time runs at
 * normal speed, it draws the remaining whole seconds.
 */
using UnityEngine;

public class Timer : MonoBehaviour {
    RaycastHit hit;
    public float timer;
    public int Points;
    public GUIStyle style;
    public bool pause = false;
    public bool OneTime = false;

    public void Start()
    {
        Chartboost.CBBinding.init("YOUR_CHARTBOOST_APP_ID", "YOUR_CHARTBOOST_APP_SIGNATURE");
    }


    void Update () {
        timer -= Time.deltaTime;
        if (timer <= 0)
        {
            // OneTime stops the end-of-round steps from repeating while the timer stays at or
            // below zero.
            if (OneTime == false)
            {
                timer = 0;
                gameObject.GetComponent<Pause>().pause2 = true;
                Chartboost.CBBinding.showInterstitial(null);
                OneTime = true;
            }

        }
	}

    void OnGUI ()
    {
        if (Time.timeScale == 1)
            GUI.Label(new Rect(Screen.width * 0.5f, Screen.height * 0.1f, Screen.width, Screen.height), timer.ToString("0"), style);

    }
}
