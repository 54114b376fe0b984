// The start: plays the engine's part. It builds the scenes, runs the frames and turns typed lines into input,
// one action a line, and prints what a player would see or hear change and, after each action, what the
// screen shows. See README.md and shared/DESIGN.md.
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;

public static class Player
{
    public static AnimControl game => GameObject.Find("danceControl")?.GetComponent<AnimControl>();

    static void Main(string[] args)
    {
        Engine.Log = Console.WriteLine;
        Start(args.Contains("--christmas"), args.Contains("--mouse"));
        Console.WriteLine(Screen());
        string line;
        while (!Engine.quit && (line = Console.ReadLine()) != null)
        {
            try { Do(line); }
            catch (Exception e) { Console.Error.WriteLine(e); }
            Console.WriteLine(Screen());
        }
    }

    /// <summary>Starts at the launch scene and runs the frames that load main1r0.</summary>
    public static void Start(bool christmas, bool mouse)
    {
        Engine.Reset();
        Scenes.christmas = christmas;
        Scenes.mouseInput = mouse;
        Scenes.Register();
        Engine.LoadScene("launch");
        Engine.Run(0.1f);
    }

    /// <summary>One typed action: a button (a method name of AnimControl), tap, swipe, hold, wait, alert or back.</summary>
    public static void Do(string line)
    {
        var w = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        float F(int i) => float.Parse(w[i], CultureInfo.InvariantCulture);
        if (w.Length == 0) return;
        switch (w[0])
        {
            case "tap": Gesture(F(1), F(2), F(1), F(2), 0); break;
            case "swipe": Gesture(F(1), F(2), F(3), F(4), 0); break;
            case "hold": Gesture(F(1), F(2), F(1), F(2), F(3)); break;
            case "wait": Engine.Run(F(1)); break;
            case "alert": Engine.Frame(() => EtceteraAndroid.answerAlert(string.Join(" ", w.Skip(1)))); break;
            case "back": Input.SetKey(KeyCode.Escape, true); Engine.Frame(); Input.SetKey(KeyCode.Escape, false); break;
            default:
                if (typeof(AnimControl).GetMethod(w[0], Type.EmptyTypes) == null) { Console.Error.WriteLine("no such action: " + line); return; }
                Engine.Frame(() => game.gameObject.SendMessage(w[0]));
                break;
        }
    }

    /// <summary>A touch (or, with --mouse, the mouse) pressed at one point, held, moved to another and let go.</summary>
    static void Gesture(float x1, float y1, float x2, float y2, float hold)
    {
        Press(TouchPhase.Began, x1, y1);
        Engine.Frame();
        if (hold > 0) { Press(TouchPhase.Stationary, x1, y1); Engine.Run(hold); }
        for (int i = 1; i <= 6 && (x1 != x2 || y1 != y2); i++)
        {
            Press(TouchPhase.Moved, x1 + (x2 - x1) * i / 6, y1 + (y2 - y1) * i / 6);
            Engine.Frame();
        }
        Press(TouchPhase.Ended, x2, y2);
        Engine.Frame();
        Input.Release();
        Engine.Frame();
    }

    static void Press(TouchPhase phase, float x, float y)
    {
        if (Scenes.mouseInput) Input.SetMouse(x, y, phase != TouchPhase.Ended);
        else Input.SetTouch(phase, x, y);
    }

    /// <summary>What the screen shows: the clip in front, tempo, pause, music, the menu of moves and the view.</summary>
    public static string Screen()
    {
        var c = game;
        if (c == null) return "screen: " + Engine.loadedLevel;
        var music = new[] { c.musicTrack2Object, c.musicTrack4Object }.Select(o => o.audio).FirstOrDefault(a => a.isPlaying && a.volume > 0);
        return $"screen: {c.animationTarget.front}, tempo {c.Bpm}, {(c.paused ? "paused" : "playing")}, music {(music == null ? "off" : music.clip.name)}, " +
               $"menu {(c.telepromptOut ? $"out at {c.telepromptButtons.localPosition.x:0.#}" : "in")}, view {Mathf.DeltaAngle(0, c.cameraPivotTransform.eulerAngles.y):0}";
    }
}
