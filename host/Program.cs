/*
 * Runs a scene from the console. It builds the scene named by the first argument, or "Game" if
 * there is none, and takes a snapshot of everything on screen. Then it reads commands until input
 * ends or Application.Quit fires, and each command runs frames through Engine. After each command,
 * PrintChanges compares a fresh snapshot with the stored one in screen and prints only the entries
 * that differ. The sceneLoaded handler resets screen whenever a load finishes in the middle of a
 * run, so the new scene's starting state is not printed as a list of changes. An unknown starting
 * scene ends the program with exit code 1.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The start: does the engine's part. It builds the scene named on the command line, then reads
/// commands (click, touch, wait), runs frames and prints what changed on screen after each one.
/// </summary>
public static class Program
{
    static Dictionary<string, string> screen = new Dictionary<string, string>();

    public static int Main(string[] args)
    {
        string scene = args.Length > 0 ? args[0] : "Game";
        bool quit = false;
        // quit is set by the quitting event, so a command whose handler calls Application.Quit
        // stops the loop before the next line is read.
        Application.quitting += () => quit = true;
        // The handler is registered before the first build, so a scene load that finishes during
        // any later frame rebuilds the scene and takes a new baseline right away.
        Engine.sceneLoaded += name =>
        {
            bool known = Scenes.Build(name);
            Console.WriteLine(known ? "scene " + name + " loaded" : "scene " + name + " loaded; it is not part of this code");
            screen = Snapshot();
        };
        if (!Scenes.Build(scene))
        {
            Console.WriteLine("unknown scene " + scene + "; known: Game, LevelSelection");
            return 1;
        }
        Console.WriteLine("scene " + scene + " built");
        screen = Snapshot();
        // One frame runs before the first print so that Start methods take effect: 1/60 seconds
        // times 60 rounds to exactly one frame.
        Engine.Run(1f / Engine.FramesPerSecond);
        PrintChanges();
        string line;
        while (!quit && (line = Console.ReadLine()) != null)
        {
            // Runs of spaces count as one separator, and a blank line is skipped without being
            // echoed.
            var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
            if (words.Length == 0) continue;
            Console.WriteLine("> " + line.Trim());
            Run(words);
            PrintChanges();
        }
        PlayerPrefs.Save();
        return 0;
    }

    static void Run(string[] words)
    {
        // The seconds are parsed in invariant culture and rounded to whole frames: "wait 0.5" runs
        // 30 frames, and "wait 0.001" rounds to 0 and runs none.
        if (words[0] == "wait" && words.Length == 2 && float.TryParse(words[1], NumberStyles.Float, CultureInfo.InvariantCulture, out var seconds))
        {
            Engine.Run(seconds);
            return;
        }
        // click accepts 3 or 4 words (OBJECT METHOD [ARGUMENT]) and touch exactly 3 (OBJECT
        // OTHER); any other shape falls through to the usage line.
        if ((words[0] == "click" && words.Length is 3 or 4) || (words[0] == "touch" && words.Length == 3))
        {
            var target = Scenes.Find(words[1]);
            var other = words[0] == "touch" ? Scenes.Find(words[2]) : null;
            if (target == null || (words[0] == "touch" && other == null))
            {
                Console.WriteLine("no object named " + (target == null ? words[1] : words[2]));
                return;
            }
            // Only the second object of a touch must have a Collider; the target is not checked.
            if (other != null && other.GetComponent<Collider>() == null)
            {
                Console.WriteLine(words[2] + " has no collider");
                return;
            }
            // These lines only warn and the action still goes ahead; for a click, SendMessage
            // itself returns without calling anything when the target is inactive in the
            // hierarchy.
            if (!target.activeInHierarchy) Console.WriteLine(words[1] + " is hidden; the engine delivers nothing to it");
            if (other != null && !other.activeInHierarchy) Console.WriteLine(words[2] + " is hidden; the engine delivers no hit from it");
            if (other != null) Scenes.Touch(target, other);
            else target.SendMessage(words[2], words.Length == 4 ? Argument(words[3]) : null);
            // One frame follows each action, so that Update and any Invoke that is now due react
            // before the changes are printed.
            Engine.Run(1f / Engine.FramesPerSecond);
            return;
        }
        Console.WriteLine("unknown command: " + string.Join(" ", words) + " (click OBJECT METHOD [ARGUMENT], touch OBJECT OTHER, wait SECONDS)");
    }

    /// <summary>
    /// int is tried first, so "1" becomes the int 1 and not a bool; bool.TryParse accepts "true"
    /// and "false" in any case, and every other word stays a string.
    /// </summary>
    static object Argument(string word)
    {
        if (int.TryParse(word, out var number)) return number;
        if (bool.TryParse(word, out var flag)) return flag;
        return word;
    }

    static void PrintChanges()
    {
        var now = Snapshot();
        foreach (var entry in now)
        {
            // Only keys present in the new snapshot are visited, so an entry that has disappeared
            // since the last snapshot is never reported.
            screen.TryGetValue(entry.Key, out var before);
            // An animator bool that was not there before counts as having been "false", so a newly
            // seen false flag is not printed, while a newly seen true flag is.
            if (entry.Value == (before ?? (entry.Key.StartsWith("anim ") ? "false" : null))) continue;
            // Keys containing a space (text, button, slider, anim) print as "key = value"; plain
            // object paths print as "shown path" or "hidden path".
            Console.WriteLine(entry.Key.Contains(' ') ? "  " + entry.Key + " = " + entry.Value : "  " + entry.Value + " " + entry.Key);
        }
        screen = now;
    }

    /// <summary>What the screen shows: each object shown or hidden, texts, buttons, slider values and animator bools.</summary>
    static Dictionary<string, string> Snapshot()
    {
        var seen = new Dictionary<string, string>();
        foreach (var root in Engine.Roots.ToList())
        {
            Add(root.transform, root.name, seen);
        }
        return seen;
    }

    static void Add(Transform at, string path, Dictionary<string, string> seen)
    {
        var shown = at.gameObject;
        // activeSelf is used and not activeInHierarchy, so a child under a hidden parent still
        // reads "shown".
        seen[path] = shown.activeSelf ? "shown" : "hidden";
        if (shown.GetComponent<Text>() is Text text) seen["text " + path] = text.text;
        if (shown.GetComponent<Button>() is Button button) seen["button " + path] = button.interactable ? "on" : "off";
        if (shown.GetComponent<Slider>() is Slider slider) seen["slider " + path] = slider.value.ToString("0.00", CultureInfo.InvariantCulture);
        if (shown.GetComponent<Animator>() is Animator animator)
        {
            foreach (var flag in animator.Bools)
            {
                seen["anim " + path + " " + flag.Key] = flag.Value ? "true" : "false";
            }
        }
        for (int i = 0; i < at.childCount; i++)
        {
            // Paths join object names with "/"; two siblings with the same name share a path, and
            // the later one's entries overwrite the earlier one's.
            Add(at.GetChild(i), path + "/" + at.GetChild(i).gameObject.name, seen);
        }
    }
}
