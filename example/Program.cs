// The start: plays Unity's part. It opens the menu and reads one command a line from standard
// input until it ends (see README.md), then closes the game.
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// Turns text commands into game input. Main opens the menu and hands each input line to Command,
/// which moves Engine on by whole frames of FrameTime seconds, so game time in the tests is counted
/// in frames.
/// </summary>
public static class Program
{
    /// <summary>
    /// A "wait 1" runs Math.Round(1 / (1/60f)) = 60 frames.
    /// </summary>
    public const float FrameTime = 1 / 60f;

    public static void Main()
    {
        // Float.Parse and every float that Show prints, such as a time scale of 1.75, then use '.'
        // on any machine locale.
        CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
        // The tests point PLAYERPREFS at a temp file, and Quit writes the floats back there.
        PlayerPrefs.Open(Environment.GetEnvironmentVariable("PLAYERPREFS") ?? "playerprefs.txt");
        Scenes.Register();
        Engine.Open("Menu");
        // One frame lets the menu's Awake and Start run before the first command is read.
        Engine.Frame(FrameTime);
        string line;
        while ((line = Console.ReadLine()) != null)
        {
            Command(line);
        }
        // End of input destroys the scene, so awoken behaviours get OnDestroy, and then the floats
        // are saved.
        Engine.Quit();
    }

    /// <summary>
    /// Runs one command; tap, click and hit each take one frame, and a click that loads a scene
    /// also takes that scene's first frame.
    /// </summary>
    public static void Command(string line)
    {
        // A limit of two keeps everything after the first space as one argument; a blank line
        // gives words[0] == "", which the empty case ignores.
        var words = line.Trim().Split(' ', 2);
        switch (words[0])
        {
            case "wait":
                // Seconds become rounded frames: "wait 0.1" gives 6 and "wait 1.1" gives 66, while
                // zero or a negative time runs none.
                for (int frames = (int)Math.Round(float.Parse(words[1], CultureInfo.InvariantCulture) / FrameTime); frames > 0; frames--)
                {
                    Engine.Frame(FrameTime);
                }
                break;
            case "tap":
                // Fire1 reads as down during this frame only, because Engine.Frame clears it at
                // the frame's end.
                Input.Click();
                Engine.Frame(FrameTime);
                break;
            case "click":
                // Find sees only active objects, and ?. turns a missing object into null; a
                // disabled Button counts as not shown too.
                var button = GameObject.Find(words[1])?.GetComponent<Button>();
                if (button == null || !button.enabled)
                {
                    Console.WriteLine("no button " + words[1] + " is shown");
                    break;
                }
                button.onClick();
                if (Engine.Frame(FrameTime))
                {
                    Engine.Frame(FrameTime);
                }
                break;
            case "hit":
                // With no enemy clone on the road the Collider passed is null; SendMessage still
                // calls OnTriggerEnter on each behaviour of "car" that has it.
                GameObject.Find("car")?.SendMessage("OnTriggerEnter", GameObject.Find("enemy(Clone)")?.GetComponent<Collider>());
                Engine.Frame(FrameTime);
                break;
            case "show":
                Show();
                break;
            case "":
                break;
            default:
                Console.WriteLine("unknown command: " + line);
                break;
        }
    }

    static void Show()
    {
        // Each call prints a header line of the form "Name: timeScale ...". The tests split the
        // output at these headers.
        Console.WriteLine(SceneManager.GetActiveScene().name + ": timeScale " + Time.timeScale + ", gravity " + Physics.gravity);
        var shown = Engine.Objects.Where(o => o.activeInHierarchy).ToList();
        // Clones are not listed one by one; the last line counts them instead.
        foreach (var obj in shown.Where(o => !o.name.EndsWith("(Clone)")))
        {
            var text = obj.GetComponent<Text>();
            var renderer = obj.GetComponent<MeshRenderer>();
            var turn = obj.transform.rotation;
            // A rotation q and its negative -q are the same turn, so flipping to w >= 0 gives one
            // printed form: a car turned 180° about x always prints (1.0, 0.0, 0.0, 0.0).
            var rotation = (turn.w < 0 ? new Quaternion(-turn.x, -turn.y, -turn.z, -turn.w) : turn).ToString();
            Console.WriteLine("  " + obj.name
                + (text != null && text.enabled && !string.IsNullOrEmpty(text.text) ? " \"" + text.text.Replace("\n", "\\n") + "\"" : "")
                + (renderer != null ? " material " + renderer.material.name : "")
                + (rotation == Quaternion.identity.ToString() ? "" : " rotation " + rotation));
        }
        // Counts active clones by their prefab name, e.g. "enemy" matches "enemy(Clone)".
        int OnRoad(string name) => shown.Count(o => o.name == name + "(Clone)");
        Console.WriteLine("  on the road: " + OnRoad("enemy") + " enemies, " + OnRoad("line") + " lines, " + OnRoad("wall") + " walls");
    }
}
