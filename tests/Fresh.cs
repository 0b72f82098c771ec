using System;
using System.IO;
using StandIn;
using UnityEngine;
using Xunit;

// The stand-in engine is global state, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>A new engine with no objects, and a save folder of the test's own.</summary>
public static class Fresh
{
    public static string Start()
    {
        Engine.Reset();
        Application.persistentDataPath = Path.Combine(Path.GetTempPath(), "train-game-tests", Guid.NewGuid().ToString());
        return Application.persistentDataPath;
    }

    public static void Wait(float seconds)
    {
        for (int frame = 0; frame < Math.Round(seconds * 50); frame++)
        {
            Engine.Frame(0.02f);
        }
    }
}
