/*
 * Checks that the save files appear in the test's own folder on first use and keep their values
 * across an engine reset, and that a file holding a foreign serialized type is refused.
 * Fresh.Start gives each test an empty folder, so the first GameManager.Instance call finds no
 * save files.
 */
using System;
using System.IO;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using StandIn;
using Xunit;

public class GameManagerTests
{
    [Serializable]
    public class Intruder
    {
    }

    [Fact]
    public void FirstStartWritesTheSaveFilesAndTheyHoldAcrossStarts()
    {
        string folder = Fresh.Start();
        Assert.True(GameManager.Instance.GetLevel(0));
        Assert.False(GameManager.Instance.GetLevel(1));
        Assert.True(GameManager.Instance.GetSound());
        Assert.True(File.Exists(Path.Combine(folder, "LevelManager.caltalia")));
        Assert.True(File.Exists(Path.Combine(folder, "SoundSystem.caltalia")));

        // UnlockLevel(3, true) shows up after the reset as GetLevel(2), so the level number is one
        // above the stored index.
        GameManager.Instance.UnlockLevel(3, true);
        GameManager.Instance.SoundOnOrOff(false);
        Engine.Reset();

        Assert.True(GameManager.Instance.GetLevel(0));
        Assert.False(GameManager.Instance.GetLevel(1));
        Assert.True(GameManager.Instance.GetLevel(2));
        Assert.False(GameManager.Instance.GetSound());
    }

    [Fact]
    public void ASaveFileHoldingAnotherTypeIsRefused()
    {
        string folder = Fresh.Start();
        using (FileStream file = File.Create(Path.Combine(folder, "LevelManager.caltalia")))
        {
            new BinaryFormatter().Serialize(file, new Intruder());
        }

        Assert.Throws<SerializationException>(() => GameManager.Instance.GetLevel(0));
    }
}
