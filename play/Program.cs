// The start: builds the scenes, opens the Main Menu and reads the player's commands from standard
// input, one a line, until end of input or Application.Quit. README.md lists the commands.
using System;
using System.Linq;
using UnityEngine;

public static class Program
{
    public static void Main()
    {
        Scenes.Register();
        Host.Load("Main Menu");
        string line;
        // The loop stops at end of input or once Host.Quitting is set. A FormatException, such as
        // from "wait abc", is printed and reading goes on, while any other exception ends Main.
        while (!Host.Quitting && (line = Console.ReadLine()) != null)
            try { Run(line); }
            catch (FormatException e) { Host.Out.WriteLine(e.Message); }
    }

    public static void Run(string line)
    {
        // Everything from the first # on is dropped, then a null separator splits on any
        // whitespace, so "hold W 2 # run" gives hold, W, 2.
        var words = line.Split('#')[0].Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
        if (words.Length == 0) return;
        var rest = words.Skip(1).ToArray();
        string all = string.Join(" ", rest);
        switch (words[0])
        {
            case "load":
                if (!Host.Load(all)) Host.Out.WriteLine($"no scene {all}");
                break;
            case "key":
                if (Keys(rest) is KeyCode[] tapped) Host.Key(tapped);
                break;
            case "hold":
                // The last word is the time and the words before it are the keys: "hold W
                // LeftShift 2.5" holds W and LeftShift for 2.5 seconds.
                if (rest.Length > 1 && Keys(rest[..^1]) is KeyCode[] held) Host.Hold(Seconds(rest[^1]), held);
                break;
            case "wait":
                Host.Wait(Seconds(all));
                break;
            case "enter":
            case "exit":
            case "hit":
                // enter and exit may name only the object and fall back to the player; hit must
                // name both objects.
                var (obj, who) = Pair(rest, words[0] != "hit");
                if (obj == null || who == null) Host.Out.WriteLine($"no such objects: {all}");
                else if (words[0] == "enter") Host.Enter(obj, who);
                else if (words[0] == "exit") Host.Exit(obj, who);
                else Host.Hit(obj, who);
                break;
            case "click":
            case "select":
                if (Named(all) is GameObject target)
                    if (words[0] == "click") Host.Click(target); else Host.Select(target);
                break;
            case "set":
                // The last three words go to Host.Set unchanged and all words before them name the
                // object, so at least four words are needed.
                if (rest.Length >= 4 && Named(string.Join(" ", rest[..^3])) is GameObject field)
                    if (Host.Set(field, rest[^3], rest[^2], rest[^1]) is string problem) Host.Out.WriteLine(problem);
                break;
            case "show":
                if (all.Length == 0) Host.Out.Write(Host.Show());
                else if (Named(all) is GameObject shown) Host.Out.Write(Host.Show(shown));
                break;
            default:
                Host.Out.WriteLine($"unknown command: {words[0]}");
                break;
        }
    }

    static GameObject Named(string name)
    {
        var found = Host.Find(name);
        if (found == null) Host.Out.WriteLine($"no object named {name}");
        return found;
    }

    static KeyCode[] Keys(string[] names)
    {
        // A name must start with a letter because Enum.TryParse also accepts numeric text such as
        // "5" or "-1". Every bad name is reported, and a single bad name makes the result null.
        var bad = names.Where(n => !char.IsLetter(n[0]) || !Enum.TryParse<KeyCode>(n, out _)).ToList();
        bad.ForEach(n => Host.Out.WriteLine($"no key {n}"));
        return bad.Count == 0 ? names.Select(Enum.Parse<KeyCode>).ToArray() : null;
    }

    /// <summary>
    /// Invariant culture reads "2.5" the same on every machine; unreadable text throws the
    /// FormatException that Main prints.
    /// </summary>
    static float Seconds(string text) => float.Parse(text, System.Globalization.CultureInfo.InvariantCulture);

    // OBJ [WHO]: names may hold spaces, so the words are split where both halves name objects;
    // WHO defaults to the object tagged Player.
    static (GameObject, GameObject) Pair(string[] words, bool playerByDefault)
    {
        // The whole text is tried first, so "enter Door 103" needs no split.
        if (playerByDefault && Host.Find(string.Join(" ", words)) is GameObject alone)
            return (alone, Host.FindTagged("Player"));
        // Splits are tried from the right, so the longest object name wins: for "Door 103 Player",
        // i = 2 tests "Door 103" with "Player".
        for (int i = words.Length - 1; i > 0; i--)
        {
            GameObject obj = Host.Find(string.Join(" ", words[..i])), who = Host.Find(string.Join(" ", words[i..]));
            if (obj != null && who != null) return (obj, who);
        }
        return (null, null);
    }
}
