/*
 * Reports Google Play achievements: each private handler, reachable only by name as a message,
 * passes its fixed achievement id to Unlock, which first connects whenever the shared static
 * connection state is not connected.
 */
using UnityEngine;

public class PlayServiceAchievements : MonoBehaviour {
    void CrashBumperCars() { Unlock("achievement_crash_bumper_cars"); }
    void JumpAllCarRoofs() { Unlock("achievement_jump_all_car_roofs"); }
    void One() { Unlock("achievement_1000_points"); }
    void Two() { Unlock("achievement_2500_points"); }
    void Three() { Unlock("achievement_5000_points"); }
    void Four() { Unlock("achievement_10000_points"); }
    void Five() { Unlock("achievement_20000_points"); }

    void Unlock(string name) {
        if(GooglePlayConnection.state != GPConnectionState.STATE_CONNECTED)
            Singletone<GooglePlayConnection>.instance.connect();
        Singletone<GooglePlayManager>.instance.reportAchievement(name);
    }
}
