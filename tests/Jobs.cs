/*
 * Drives the game through the console start with its static state reset first: the constructor
 * deletes the prefs file and disconnects Google Play before starting the menu, and keeps that
 * output for the menu test. Expected scores follow from earlier hits in the same test: a Ton gives
 * 10 points, a bumper car 100 and the first car roof 100, and a round lasts 60 seconds.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

// Each test drives the start as a user does, one command at a time, and reads what it prints.
public class Jobs
{
    const string Store = "OpenURL https://play.google.com/store/apps/details?id=com.Zenrafen.GoatRushPro";
    string start;

    public Jobs()
    {
        // Both outlive a test: the file holds the high score and the connection state is static,
        // so without these resets the menu would show an old score and not print its connect line.
        File.Delete("PlayerPrefs.txt");
        GooglePlayConnection.state = GPConnectionState.STATE_DISCONNECTED;
        start = Restart();
    }

    static string Restart()
    {
        var w = new StringWriter();
        // A fresh writer for each call means the returned text holds only this command's output.
        Console.SetOut(w);
        Program.Start();
        return w.ToString();
    }

    static string Run(string line)
    {
        var w = new StringWriter();
        Console.SetOut(w);
        Program.Run(line);
        return w.ToString();
    }

    [Fact]
    public void PlayLoadsTheLevel()
    {
        // The level is built at the end of the click's frame, so the loading box and the new scene
        // show in the same output.
        var o = Run("click 10 1000");
        Assert.Contains("Box (0, 0, 1920, 1080) \"Loading...\"", o);
        Assert.Contains("scene: Player Game Goat WildGoat Car Crusher PauseButton", o);
    }

    [Fact]
    public void StoreLinks()
    {
        Assert.Contains(Store, Run("click 1600 50"));
        Run("click 10 1000");
        Assert.Contains("\"Full version only!\"", Run("hit Player Wall"));
        Assert.Contains(Store, Run("click 900 500"));
        Assert.DoesNotContain("Full version only!", Run("wait 5"));
        Assert.DoesNotContain(Store, Run("click 900 500"));
    }

    [Fact]
    public void PauseStopsTimeAndLeadsToTheMenu()
    {
        Run("click 10 1000");
        Run("key Escape");
        var o = Run("wait 5");
        Assert.Contains("\"Pause\"", o);
        Assert.DoesNotContain("Label", o);
        // The timer still reads 60 after five seconds of waiting, so paused frames did not count
        // down.
        o = Run("click 1150 560");
        Assert.Contains("Label (960, 108, 1920, 1080) \"60\"", o);
        Assert.Contains("Label (230.4, 108, 1920, 1080) \"Score: 0\"", o);
        Assert.Contains("\"Pause\"", Run("click 1700 120"));
        o = Run("click 620 560");
        Assert.Contains("\"Loading...\"", o);
        Assert.Contains("scene: Menu", o);
    }

    [Fact]
    public void RoundEndsInGameOver()
    {
        Run("click 10 1000");
        // Sixty-one seconds are 610 frames, past the 60-second timer that Level sets, so the round
        // ends inside this wait.
        var o = Run("wait 61");
        Assert.Contains("Chartboost: interstitial shown", o);
        Assert.Contains("\"Your score: 0\"", o);
        Assert.Contains("\"Highscore: 0\"", o);
        o = Run("click 1210 560");
        Assert.Contains("\"Loading...\"", o);
        // The level is built after that frame's OnGUI, so its labels first draw in the next frame.
        Assert.Contains("\"60\"", Run("wait 0.1"));
        Run("hit Player BumperCar");
        o = Run("wait 61");
        // One bumper car gives 100, which beats the stored best of 0, so the game-over screen
        // marks it as new.
        Assert.Contains("\"Your score: 100\"", o);
        Assert.Contains("\"NEW Highscore: 100\"", o);
        Assert.Contains("scene: Menu", Run("click 600 560"));
    }

    [Fact]
    public void ScoreAndHighScore()
    {
        Run("click 10 1000");
        // Ton exists only because hit made it, and it is still in the scene at the end of its own
        // frame; after the wait it is gone.
        Assert.Contains("scene: Player Game Goat WildGoat Car Crusher PauseButton Ton", Run("hit Player Ton"));
        Run("hit Player Ton");
        var o = Run("wait 1");
        Assert.Contains("\"Score: 20\"", o);
        Assert.DoesNotContain("Ton", o);
        o = Run("hit Player BumperCar");
        Assert.Contains("\"Score: 120\"", o);
        Assert.DoesNotContain("BumperCar", o);
        Assert.Contains("\"Roof Climb 1/5!!\"", Run("hit Player CarRoof"));
        Assert.DoesNotContain("Roof Climb", Run("wait 5"));
        // Returning to the menu submits the saved best, so 220 shows that 10 + 10 + 100 + 100 was
        // stored.
        Assert.Contains("leaderboard_high_score score 220 submitted", Restart());
        Run("click 10 1000");
        Assert.Contains("\"Highscore: 220\"", Run("wait 61"));
    }

    [Fact]
    public void GooglePlayOnTheMenu()
    {
        Assert.Contains("Google Play: connected\nGoogle Play: leaderboard_high_score score 0 submitted", start);
        Assert.Contains("Google Play achievements: ", Run("click 1730 940"));
        Assert.Contains("Google Play leaderboards: leaderboard_high_score", Run("click 1530 940"));
    }

    [Fact]
    public void MilestonesUnlockAchievements()
    {
        Run("click 10 1000");
        var o = "";
        // Ten bumper cars make 1000 points, the first milestone, alongside the bumper-car
        // achievement.
        for (int i = 0; i < 10; i++)
            o += Run("hit Player BumperCar");
        Assert.DoesNotContain("has no receiver", o);
        Run("key Escape");
        Run("click 620 560");
        // Pausing and leaving returns to the menu, whose achievements button prints the reported
        // names.
        o = Run("click 1730 940");
        Assert.Contains("achievement_crash_bumper_cars", o);
        Assert.Contains("achievement_1000_points", o);
    }

    [Fact]
    public void GoatsPlayClips()
    {
        Run("click 10 1000");
        Assert.Contains("Goat plays run", Run("send Goat Run"));
        Assert.Contains("Goat plays walk", Run("send Goat Walk"));
        Assert.Contains("Goat plays idleBreathe", Run("send Goat Idle"));
        Assert.Contains("Goat plays ramAttack", Run("send Goat RamAttack"));
        var plays = new List<(int at, string clip)>();
        // Each step is one 0.1 s frame, so 500 steps cover 50 seconds, and i records the frame a
        // clip started.
        for (int i = 0; i < 500; i++)
            foreach (var l in Run("wait 0.1").Split('\n').Where(l => l.StartsWith("WildGoat plays ")))
                plays.Add((i, l.Substring(15)));
        Assert.True(plays.Count > 3);
        for (int i = 1; i < plays.Count; i++)
        {
            var last = plays[i - 1].clip;
            Assert.NotEqual(last, plays[i].clip);
            // Frame gaps of 12, 138 and 20 are 1.2 s, 13.8 s and 2 s.
            Assert.Equal(last == "ramAttack" ? 12 : last == "idleEat" ? 138 : 20, plays[i].at - plays[i - 1].at);
        }
    }

    [Fact]
    public void RidingTheGoat()
    {
        Run("click 10 1000");
        // The player becomes a child of the goat, so its path prints as Goat/Player.
        Assert.Contains("scene: Goat/Player Game", Run("enter Goat Player"));
        Assert.Contains("scene: Player Game", Run("exit Goat Player"));
        Assert.DoesNotContain("Goat/Car", Run("enter Goat Car"));
    }

    [Fact]
    public void CrusherAndRoofVehicle()
    {
        Run("click 10 1000");
        Assert.Contains("YES", Run("hit Crusher Player"));
        Assert.DoesNotContain("YES", Run("hit Crusher Ton"));
        Assert.Contains("qwerty", Run("enter Car Player"));
        Assert.Equal(20, GameObject.Find("Car").GetComponent<RoofVehicle>().Points);
    }

    [Fact]
    public void PauseButtonTexture()
    {
        Run("click 10 1000");
        // As with the labels, the texture's inset shows only in the frame after the level is
        // built.
        Assert.Contains("GUITexture (1747.2, 950.4, 30, 30)", Run("wait 0.1"));
    }
}
