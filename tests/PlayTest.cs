using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

//The scripts keep static state, so the tests run one at a time
[assembly: CollectionBehavior(DisableTestParallelization = true)]

//Starts the game at the main menu with its own saved scores, and keeps what it prints
public abstract class PlayTest
{
    protected readonly StringWriter screen = new StringWriter();

    protected PlayTest()
    {
        // Clears objects left by the previous test before anything else.
        Engine.Unload();
        // A fresh prefs file per test keeps saved scores from passing between tests.
        Environment.SetEnvironmentVariable("PLAYERPREFS_FILE", Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".json"));
        // Output is captured before Start so the menu's own messages land in Shown.
        Console.SetOut(screen);
        Engine.quit = false;
        Program.Start();
        Points points = GameObject.Find("Main Camera").GetComponent<Points>();
        // Points keeps static state, so the score is zeroed and two-player mode switched off if a
        // test left it on.
        points.setPoints(0);
        if (points.getTwoPlayer())
        {
            points.twoPlayerTick();
        }
    }

    protected static void Play(params string[] commands)
    {
        foreach (string command in commands)
        {
            Program.Command(command);
        }
    }

    //Runs the command frame by frame until done, for at most ten seconds
    protected static void WaitUntil(Func<bool> done, string command = "wait 0.02")
    {
        // 500 frames of 0.02 seconds make the ten seconds; done is checked first, so a condition
        // already true runs no frame.
        for (int i = 0; i < 500 && !done(); i++)
        {
            Play(command);
        }
        Assert.True(done());
    }

    protected static int Count(string name)
    {
        return Engine.Live().Count(o => o.name == name);
    }

    protected string Shown
    {
        get { return screen.ToString(); }
    }
}
