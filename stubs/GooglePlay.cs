// Stand-in for the Google Play games plug-in, a sign-in, leaderboard and achievement service that
// can't run here: it keeps scores and achievements in memory and prints its screens.
using System;
using System.Collections.Generic;
using System.Linq;

public enum GPConnectionState { STATE_DISCONNECTED, STATE_CONNECTED }

public class Singletone<T> where T : new()
{
    public static T instance = new T();
}

public class GooglePlayConnection
{
    public static GPConnectionState state;

    public void connect()
    {
        state = GPConnectionState.STATE_CONNECTED;
        Console.WriteLine("Google Play: connected");
    }
}

public class GooglePlayManager
{
    Dictionary<string, int> scores = new Dictionary<string, int>();
    List<string> achievements = new List<string>();

    public void submitScore(string board, int score)
    {
        scores.TryGetValue(board, out int best);
        scores[board] = Math.Max(best, score);
        Console.WriteLine("Google Play: " + board + " score " + score + " submitted");
    }

    public void reportAchievement(string name)
    {
        if (!achievements.Contains(name))
            achievements.Add(name);
    }

    public void showLeaderBoardsUI()
    {
        Console.WriteLine("Google Play leaderboards: " + string.Join(", ", scores.Select(p => p.Key + " " + p.Value)));
    }

    public void showAchivmentsUI()
    {
        Console.WriteLine("Google Play achievements: " + (achievements.Count == 0 ? "none" : string.Join(", ", achievements)));
    }
}
