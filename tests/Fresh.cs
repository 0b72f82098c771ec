using System;
using System.IO;
using System.Linq;
using StandIn;
using UnityEngine;
using Xunit;

// The stand-in engine is global state, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>A new engine with a save folder of the test's own, and the example's game on it.</summary>
public static class Fresh
{
    private static Game game;

    /// <summary>Boarding at the first platform: once the door button shows, the doors open and
    /// close, and the play panel is up.</summary>
    public static readonly string[] Board = { "wait 3.1", "call PlayUI OpenAndCloseDoor", "call PlayUI OpenAndCloseDoor", "wait 5.1" };

    public static string Start()
    {
        Engine.Reset();
        Application.persistentDataPath = Path.Combine(Path.GetTempPath(), "train-game-tests", Guid.NewGuid().ToString());
        return Application.persistentDataPath;
    }

    /// <summary>Starts the example from its first scene and runs the commands.</summary>
    public static string Game(params string[] commands)
    {
        Start();
        game = new Game();
        game.Start();
        return Run(commands);
    }

    /// <summary>Runs the commands in the game already started; returns what they printed.</summary>
    public static string Run(params string[] commands)
    {
        TextWriter console = Console.Out;
        StringWriter printed = new StringWriter();
        Console.SetOut(printed);
        try
        {
            foreach (string command in commands)
            {
                game.Run(command);
            }
        }
        finally
        {
            Console.SetOut(console);
        }
        return printed.ToString();
    }

    public static GameObject Find(string name)
    {
        return Engine.Objects.Single(o => o.name == name);
    }

    public static bool On(string name)
    {
        return Find(name).activeSelf;
    }

    public static T Get<T>(string name)
    {
        return Find(name).GetComponent<T>();
    }
}
