// The start of the game: it does the engine's part, building the scenes and running frames from typed commands.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public static class Program
{
    /// <summary>
    /// Names accepted by hold, each mapped to the key code the scripts read; a name outside these
    /// seven is rejected before any key is held.
    /// </summary>
    static readonly Dictionary<string, KeyCode> keyNames = new Dictionary<string, KeyCode>
    {
        ["Left"] = KeyCode.LeftArrow,
        ["Right"] = KeyCode.RightArrow,
        ["A"] = KeyCode.A,
        ["D"] = KeyCode.D,
        ["Space"] = KeyCode.Space,
        ["H"] = KeyCode.H,
        ["Escape"] = KeyCode.Escape
    };

    public static void Main()
    {
        Start();
        string line;
        // Ends when a script calls Application.Quit, which sets Engine.quit, or when input runs
        // out and ReadLine gives null.
        while (!Engine.quit && (line = Console.ReadLine()) != null)
        {
            Command(line);
        }
        //Closing the game unloads the scene, as Unity does on quit
        Engine.Unload();
    }

    //Registers the scenes and enters the main menu
    public static void Start()
    {
        Scenes.Register();
        Engine.Load("MainMenu");
        // One frame right away, so the menu's scripts get Start and a first Update before the
        // first command is read.
        Engine.Frame();
    }

    //hold KEY[+KEY...] SECONDS, wait SECONDS, click NAME, type TEXT, look
    public static void Command(string line)
    {
        // Only the first space splits, so rest keeps its inner spaces: "type high score" gives
        // rest "high score".
        string[] words = line.Trim().Split(' ', 2);
        string rest = words.Length > 1 ? words[1].Trim() : "";
        // hold needs exactly two parts: "hold Left+Space 0.5" gives "Left+Space" and "0.5", while
        // a doubled space makes an extra empty part and the line ends up at Unknown command.
        string[] hold = rest.Split(' ');
        if (words[0] == "hold" && hold.Length == 2 && float.TryParse(hold[1], NumberStyles.Float, CultureInfo.InvariantCulture, out float holdFor))
        {
            string[] keys = hold[0].Split('+');
            // Every name is checked before any is pressed, so one bad name holds nothing.
            string unknown = keys.FirstOrDefault(k => !keyNames.ContainsKey(k));
            if (unknown != null)
            {
                Console.WriteLine("Unknown key: " + unknown + " (keys: " + string.Join(", ", keyNames.Keys) + ")");
                return;
            }
            Engine.keys.UnionWith(keys.Select(k => keyNames[k]));
            Run(holdFor);
            // Releases all keys, so none stays held into the next command.
            Engine.keys.Clear();
        }
        else if (words[0] == "wait" && float.TryParse(rest, NumberStyles.Float, CultureInfo.InvariantCulture, out float waitFor))
        {
            Run(waitFor);
        }
        else if (words[0] == "click" && Scenes.buttons.TryGetValue(rest, out Action press) && GameObject.Find(rest) != null)
        {
            press();
            // The frame after the press lets its effects show; a scene change asked for with
            // LoadScene happens at that frame's end.
            Engine.Frame();
        }
        else if (words[0] == "click")
        {
            Console.WriteLine("No button " + rest + " here (buttons: " + string.Join(", ", Scenes.buttons.Keys.Where(b => GameObject.Find(b) != null)) + ")");
        }
        else if (words[0] == "type")
        {
            // The first live object that carries an InputField gets the text, and no frame runs.
            InputField field = Engine.Live().Select(o => o.GetComponent<InputField>()).FirstOrDefault(f => f != null);
            if (field == null)
            {
                Console.WriteLine("Nothing to type into here");
                return;
            }
            field.text = rest;
        }
        else if (words[0] == "look")
        {
            foreach (GameObject obj in Engine.Live())
            {
                Console.WriteLine(FormattableString.Invariant($"{obj.name} ({obj.transform.position.x:0.00}, {obj.transform.position.y:0.00})"));
            }
        }
        else
        {
            Console.WriteLine("Unknown command: " + line + " (commands: hold KEY[+KEY...] SECONDS, wait SECONDS, click NAME, type TEXT, look)");
        }
    }

    //Runs frames for that much game time, or until the game quits
    static void Run(float seconds)
    {
        // Frames are seconds over the 0.02 step, rounded: 1 gives 50 frames, 0.5 gives 25, and
        // zero or a negative number gives none; quit is checked before each frame.
        for (int i = 0; i < Math.Round(seconds / Time.fixedDeltaTime) && !Engine.quit; i++)
        {
            Engine.Frame();
        }
    }
}
