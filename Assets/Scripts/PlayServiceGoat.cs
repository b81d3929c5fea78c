/*
 * Sends the saved high score to the Google Play leaderboard when the scene starts, and draws two
 * buttons that open the achievements and leaderboards screens. Each action checks the connection
 * state first and, if not connected, calls connect before making the same request.
 */
using UnityEngine;

public class PlayServiceGoat : MonoBehaviour {
	const string LEADERBOARD_NAME = "leaderboard_high_score";	
	const string LEADERBOARD_ID = "YOUR_LEADERBOARD_ID";
	public GUIStyle texture, texture2;
		/// <summary>
		/// Read once at Start, so later high scores are not seen here; a missing "HighScore" key
		/// gives 0.
		/// </summary>
		int score;




	void Start () {
		score = PlayerPrefs.GetInt ("HighScore");
				

		if(GooglePlayConnection.state == GPConnectionState.STATE_CONNECTED) {			
            Singletone<GooglePlayManager>.instance.submitScore(LEADERBOARD_NAME, score);
		} else {
			Singletone<GooglePlayConnection>.instance.connect();
            Singletone<GooglePlayManager>.instance.submitScore(LEADERBOARD_NAME, score);
		}



	}
	
	void OnGUI(){
		
		// Both buttons are 130 pixels square and 150 pixels above the bottom edge. This one starts
		// 200 pixels from the right edge and the second starts 400, which leaves a 70-pixel gap
		// between them.
		if(GUI.Button(new Rect(Screen.width-200, Screen.height-150, 130,130), string.Empty, texture)) {
			if(GooglePlayConnection.state == GPConnectionState.STATE_CONNECTED) {
                Singletone<GooglePlayManager>.instance.showAchivmentsUI();
			} else {
				Singletone<GooglePlayConnection>.instance.connect();
                Singletone<GooglePlayManager>.instance.showAchivmentsUI();
			}
		}
		if(GUI.Button(new Rect(Screen.width-400, Screen.height-150, 130,130),string.Empty, texture2)) {
			if(GooglePlayConnection.state == GPConnectionState.STATE_CONNECTED) {
                Singletone<GooglePlayManager>.instance.showLeaderBoardsUI();
			} else {
				Singletone<GooglePlayConnection>.instance.connect();
                Singletone<GooglePlayManager>.instance.showLeaderBoardsUI();
			}
		}
		
			

		
	}


	

		
	}
