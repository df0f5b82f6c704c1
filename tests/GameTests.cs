/*
 * Plays the game from end to end through Program. Play runs Main on a whole script of commands
 * with a given prefs file, while Open and Run build one scene and step it one command at a time,
 * so a test can hold live objects. Console output goes to a StringWriter and is cut at each show,
 * so printed[0] is what came before the first show. Engine's objects, PlayerPrefs, Time.timeScale
 * and Physics.gravity are static, so they carry over between calls within a test. Dispose quits
 * the running scene, which saves the floats to the temp file.
 */
using System;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>
/// One test for each job of shared/GAME.md, played through the start's scenes and commands.
/// </summary>
public class GameTests : IDisposable
{
    /// <summary>
    /// Each test gets its own instance, and so its own temp prefs file.
    /// </summary>
    readonly string prefsFile = Path.GetTempFileName();
    readonly StringWriter output = new StringWriter();

    public GameTests()
    {
        Console.SetOut(output);
        // Debug.Log writes to the error stream, so it stays out of the printed chunks.
        Console.SetError(TextWriter.Null);
    }

    public void Dispose() => Engine.Quit();

    /// <summary>
    /// Runs the start on these commands with these saved floats. Returns what it printed, cut
    /// where each show begins, then reads the floats that it saved.
    /// </summary>
    string[] Play(string commands, string prefs = "")
    {
        File.WriteAllText(prefsFile, prefs);
        Environment.SetEnvironmentVariable("PLAYERPREFS", prefsFile);
        Console.SetIn(new StringReader(commands));
        Program.Main();
        // Reloading the file lets GetFloat read what Quit saved.
        PlayerPrefs.Open(prefsFile);
        // The lookahead splits just before each header line, so each chunk keeps its header.
        var printed = Regex.Split(output.ToString(), "(?m)^(?=\\w+: timeScale )");
        // Cleared so the next Play starts with empty output.
        output.GetStringBuilder().Clear();
        return printed;
    }

    /// <summary>
    /// Opens a scene as the start opens the menu, for commands run one at a time.
    /// </summary>
    void Open(string scene, string prefs)
    {
        // PlayerPrefs then saves to this file when Dispose calls Quit.
        File.WriteAllText(prefsFile, prefs);
        PlayerPrefs.Open(prefsFile);
        Scenes.Register();
        Engine.Open(scene);
        // One frame runs the scene's Awake and Start, as Main does.
        Engine.Frame(Program.FrameTime);
    }

    static void Run(params string[] commands)
    {
        foreach (var command in commands)
        {
            Program.Command(command);
        }
    }

    [Fact]
    public void MenuRunsTimeSpinsTheCarAndShowsTheBestAndABannerUntilItCloses()
    {
        var printed = Play("wait 1\nshow\n", "HighScore=123.4\n");

        // The banner line is the only output before the first show; its destroyed line only comes
        // at Quit, at the end of the last chunk.
        Assert.Matches("^banner ad \\S+ shown at TopRight\n$", printed[0]);
        Assert.StartsWith("Menu: timeScale 1,", printed[1]);
        Assert.Contains("  Car material CarMat rotation (0.0, 0.1, 0.0, 1.0)\n", printed[1]);
        Assert.Contains("  hiScoreText \"HighScore: 123\"\n", printed[1]);
        Assert.EndsWith(" destroyed\n", printed[1]);

        // With no saved floats the text is empty, so Show prints the name alone.
        Assert.Contains("  hiScoreText\n", Play("show\n")[1]);
    }

    [Fact]
    public void CarouselStepsAndWrapsShowingTheChosenCarItsBestAndWhetherItIsLocked()
    {
        // Previous wraps 0 to 6, the firetruck; three Next calls then go 6, 0, 1, 2, the Taxi; one
        // more reaches 3, the Truck.
        var printed = Play("click Previous\nshow\nclick Next\nclick Next\nclick Next\nshow\nclick Next\nshow\n", "HighScore=200\nLevel02=77\n");

        Assert.Contains("  firetruck material BlackMat\n  ladder material BlackMat\n", printed[1]);
        Assert.Contains("  LockedTxt \"Reach HighScore of \\n 1000+\\n to unlock this car\"\n", printed[1]);
        Assert.Single(printed[2].Split('\n'), line => line.Contains(" material "));
        Assert.Contains("  Taxi material CarMat\n", printed[2]);
        Assert.Contains("  LockedTxt\n", printed[2]);
        Assert.Single(printed[2].Split('\n'), line => line.Contains("Car`s best"));
        Assert.Contains("  Level02_HS \"Car`s best: 77\"\n", printed[2]);
        Assert.Contains("  Truck material BlackMat\n", printed[3]);
        Assert.Contains("  LockedTxt \"Reach HighScore of \\n 340+\\n to unlock this car\"\n", printed[3]);
    }

    [Fact]
    public void PlayLoadsTheLevelOfAnUnlockedCarAndSoundsLockedForALockedOne()
    {
        // Three Next calls reach the Truck, which is locked at HighScore 200, so the menu stays;
        // Previous then goes back to the Taxi, index 2, and Play loads Level02.
        var printed = Play("click Next\nclick Next\nclick Next\nclick Play\nshow\nclick Previous\nclick Play\nshow\n", "HighScore=200\n");

        Assert.EndsWith("sound Locked plays\n", printed[0]);
        Assert.StartsWith("Menu:", printed[1]);
        Assert.StartsWith("Level02:", printed[2]);

        Assert.StartsWith("Level00:", Play("click Play\nshow\n")[1]);
    }

    [Fact]
    public void RunWaitsWithTimeFrozenUntilTheFirstTap()
    {
        var printed = Play("click Play\nwait 1\nshow\ntap\nwait 1\nshow\n");

        Assert.StartsWith("Level00: timeScale 0,", printed[1]);
        // An identity rotation is not printed, so the finger prints only its name before the tap
        // and a rotation once time runs.
        Assert.Contains("  tint\n  finger\n", printed[1]);
        Assert.Contains("  Score \"0\"\n", printed[1]);
        Assert.StartsWith("Level00: timeScale 1.75,", printed[2]);
        Assert.DoesNotContain("tint", printed[2]);
        Assert.Contains("  finger rotation ", printed[2]);
    }

    [Fact]
    public void EachTapWhileTheCarIsAliveFlipsGravityAndTheCar()
    {
        var printed = Play("click Play\nshow\ntap\nshow\ntap\nshow\nhit\ntap\nshow\n");

        // "car" alone means it is upright; the first tap flips gravity and turns the car, the
        // second turns it back, and after hit a tap changes nothing.
        Assert.Contains("gravity (0.0, -70.4, 0.0)\n  FlipGravity\n  car\n", printed[1]);
        Assert.Contains("gravity (0.0, 70.4, 0.0)\n  FlipGravity\n  car rotation (1.0, 0.0, 0.0, 0.0)\n", printed[2]);
        Assert.Contains("gravity (0.0, -70.4, 0.0)\n  FlipGravity\n  car\n", printed[3]);
        Assert.Contains("gravity (0.0, -70.4, 0.0)\n  FlipGravity\n  car\n", printed[4]);
    }

    [Fact]
    public void ObstaclesSpawnOnTheirTimersMoveDownTheRoadAndGoAfterSevenSeconds()
    {
        // Opened directly so that the first line and wall clones can be held and checked later.
        Open("Level00", "");
        var line = GameObject.Find("line(Clone)");
        var wall = GameObject.Find("wall(Clone)");
        // "wait 1.1" runs 66 frames.
        Run("tap", "wait 1.1");
        Assert.Null(GameObject.Find("enemy(Clone)"));

        Run("wait 0.1");
        var enemy = GameObject.Find("enemy(Clone)");
        Run("wait 2.6");
        // An x below the spawn x of 60 means the enemy has moved.
        Assert.InRange(enemy.transform.position.x, -100, 59);
        Assert.Contains(line, Engine.Objects);
        Assert.Contains(wall, Engine.Objects);

        // At time scale 1.75, the 3.8 s of waits so far make about 6.65 s of clock time, and 4.0 s
        // make 7.0.
        Run("wait 0.2");
        Assert.DoesNotContain(line, Engine.Objects);
        Assert.DoesNotContain(wall, Engine.Objects);
        Assert.NotNull(GameObject.Find("line(Clone)"));
    }

    [Fact]
    public void ScoreGrowsEverySecondAndScoreManagerKeepsItsOwnBest()
    {
        // 35 is 10 points per second × 2 s × 1.75.
        Assert.Contains("  Score \"35\"\n", Play("click Play\ntap\nwait 2\nshow\n")[1]);

        // Here all three score texts share one Text, so the base ScoreManager's saving under
        // "Highscore" can be checked alone.
        Engine.AddScene("ScoreManager", () =>
        {
            new GameObject("car").AddComponent<CarFlip>();
            var score = new GameObject("ScoreManager").AddComponent<ScoreManager>();
            score.pointsPerSec = 10;
            score.scoreText = score.AG_SC = score.AG_HS = new GameObject("Text").AddComponent<Text>();
            score.hiScoreText = new GameObject("Best").AddComponent<Text>();
            score.DeathScreen = new GameObject("DeathScreen");
        });
        // Time.timeScale is static and the earlier Play left it changed.
        Time.timeScale = 1;
        Open("ScoreManager", "Highscore=5\n");
        Run("wait 1");
        Assert.Equal("10", GameObject.Find("Best").GetComponent<Text>().text);
        // The range allows for float error summed over 60 frames.
        Assert.InRange(PlayerPrefs.GetFloat("Highscore"), 10, 10.2f);
        Assert.False(PlayerPrefs.HasKey("HighScore"));
    }

    [Fact]
    public void CrashStopsTheScoreShowsTheDeathScreenAndSavesWhatItBeats()
    {
        Open("Level01", "HighScore=1000\nLevel01=5\n");
        // Before the crash the death screen is inactive, so Restart is not found.
        Run("tap", "wait 1", "click Restart");
        Assert.Contains("no button Restart is shown", output.ToString());

        Run("hit", "wait 1", "show");
        var score = GameObject.Find("ScoreManager").GetComponent<ScoreManager01>().scoreCount;
        // About 1 s × 1.75 × 10 = 17.5 points, counting the tap frame.
        Assert.InRange(score, 17, 18);
        Assert.Equal(score, PlayerPrefs.GetFloat("LastScore"));
        Assert.Equal(score, PlayerPrefs.GetFloat("Level01"));
        // This run's best for the car was 5, which it beats; the overall 1000 stays.
        Assert.Equal(1000, PlayerPrefs.GetFloat("HighScore"));
        Assert.DoesNotContain("  Score \"", output.ToString());
        Assert.Contains("  DeathScreen\n  ReloadScene\n  Restart\n  Menu\n  ScoreManager\n  Last \"Last: 18\"\n  Best \"Best: 1000\"\n", output.ToString());
    }

    [Fact]
    public void LeavingRestartsOrGoesBackToTheMenuAndClosingMidRunKeepsTheBest()
    {
        // The restarted run is left running, so Quit ends it mid-run after 4 s.
        var printed = Play("click Play\ntap\nwait 1\nhit\nclick Restart\nshow\ntap\nwait 4\n");
        Assert.StartsWith("Level00: timeScale 0,", printed[1]);
        Assert.Contains("  tint\n", printed[1]);
        Assert.InRange(PlayerPrefs.GetFloat("LastScore"), 17, 18);
        // 4 s × 1.75 × 10 = 70, kept although the run never crashed.
        Assert.InRange(PlayerPrefs.GetFloat("HighScore"), 70, 71);
        Assert.InRange(PlayerPrefs.GetFloat("Level00"), 70, 71);

        // Play writes an empty prefs file again, so 53 comes from this run alone, about 3 s × 1.75
        // × 10.
        printed = Play("click Play\ntap\nwait 3\nhit\nclick Menu\nclick Next\nshow\n");
        Assert.StartsWith("Menu: timeScale 1,", printed[1]);
        Assert.Contains("  PoliceCar material CarMat\n", printed[1]);
        Assert.Contains("  hiScoreText \"HighScore: 53\"\n", printed[1]);
    }
}
