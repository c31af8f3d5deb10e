/*
 * xUnit tests drive the Game scene through Program's fixed 0.02 s frames, Engine taps and sent
 * messages, then find objects by name to check them. The constructor registers the scenes, resets
 * timeScale (which tests push above 1 or to 0) and loads Game, so each test starts from a fresh
 * scene. PlayerPrefs and Time.time are static and carry over from test to test.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using static Program;
using static UnityEngine.GameObject;
using static Xunit.Assert;

public class GameTests
{
    /// <summary>
    /// Find searches only active objects, so this reads the first active Bus in object order and
    /// gives no value once none is left.
    /// </summary>
    static float BusX => Find("Bus").transform.position.x;

    static string Text(string name) => Find(name).GetComponent<Text>().text;

    public GameTests()
    {
        Scenes();
        Time.timeScale = 1;
        Application.LoadLevel("Game");
    }

    [Fact]
    public void SplashOpensTheGameAfterTwoSeconds()
    {
        Application.LoadLevel("Splash");
        Play(1.9f);
        NotNull(Find("Splash"));
        Play(0.2f);
        NotNull(Find("Scripts"));
    }

    [Fact]
    public void BusesComeEachSpawnTimeAndDriveRightUntilDieTime()
    {
        // With the zone inactive it is left out of Active and so can't collide, and no bus
        // reaching x 5 cuts the run short.
        Find("Deadly zone").SetActive(false);
        Play(3);
        Equal(2, Engine.objects.FindAll(o => o.name == "Bus" && o.activeSelf).Count);
        Play(15.5f);
        Equal(29.6, BusX, 0.1);
    }

    [Fact]
    public void TapScoresOnceAndRemovesTheBus()
    {
        Play(0.5f);
        Engine.Tap(BusX);
        Engine.Tap(BusX);
        Play(0.1f);
        Equal("1", Text("Score"));
        Null(Find("Shadow"));
        NotNull(Find("+1"));
        Play(1);
        Null(Find("Bus"));
    }

    [Fact]
    public void OnlyAnUntappedBusEndsTheGameWhichKeepsTheBest()
    {
        // The stored best is reset here because PlayerPrefs keeps what earlier tests saved.
        PlayerPrefs.SetInt("highscore", 0);
        Play(4);
        Engine.Tap(BusX);
        Play(0.9f);
        True(Time.timeScale > 1);
        Play(4);
        Equal(0, Time.timeScale);
        Equal("Skor kamu adalah 1", Text("Your score"));
        Equal("Nilai tertinggi kamu adalah: 1", Text("Best"));
        False(Find("Main Camera").GetComponent<AudioListener>().enabled);
        PlayerPrefs.SetInt("highscore", 5);
        // Frames still run while timeScale is 0, so the text is read again after one frame to
        // follow the changed PlayerPrefs value.
        Play(0.1f);
        Equal("Nilai tertinggi kamu adalah: 5", Text("Best"));
    }

    [Fact]
    public void GameSpeedsUpExponentially()
    {
        Play(4);
        Equal(1.0408, Time.timeScale, 0.0005);
    }

    [Fact]
    public void ButtonsShowHelpQuitAndReload()
    {
        Play(5);
        Null(Find("Help"));
        Press("OnShow");
        NotNull(Find("Help"));
        Press("OnHide");
        Null(Find("Help"));
        var quit = false;
        Application.quitting += () => quit = true;
        Press("OnQuit");
        True(quit);
        Press("OnLoad");
        Equal(1, Time.timeScale);
        Null(Find("Bus"));
    }
}
