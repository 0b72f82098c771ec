/*
 * Checks the music player: one SoundManager that lasts across scene loads, its creation on demand,
 * and the sound setting that pauses the AudioListener and is kept in the save. The setting is
 * changed through GameManager or the PlayUI button and read back after a restart or a new Game.
 */
using System.Linq;
using StandIn;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class SoundTests
{
    [Fact]
    public void OneMusicPlayerLastsAcrossScenesAndWakesWithTheStoredSetting()
    {
        Fresh.Game();
        AudioSource music = Fresh.Get<AudioSource>("SoundManager");
        Fresh.Run("wait 8", "play 1", "call PlayUI OnHome", "call SoundManager Volume 0.25");

        // After Main, PlayM and a return to Loading there is still exactly one SoundManager, and
        // it holds the same AudioSource found at the start.
        Assert.Same(music, Engine.Objects.Single(o => o.GetComponent<SoundManager>() != null).GetComponent<AudioSource>());
        Assert.True(music.isPlaying);
        Assert.Equal(0.25f, music.volume);
        Assert.False(AudioListener.pause);

        GameManager.Instance.SoundOnOrOff(false);
        // A second Game started after sound was stored off wakes with the listener paused.
        new Game().Start();
        Assert.True(AudioListener.pause);
    }

    [Fact]
    public void InstanceWithNoMusicPlayerInTheSceneMakesOneThatPlaysAndTakesTheVolume()
    {
        // Fresh.Start loads no scene, so the SoundManager object found below comes from the
        // Instance call.
        Fresh.Start();
        SoundManager.Instance.Volume(0.5f);

        AudioSource music = Fresh.Get<AudioSource>("SoundManager");
        Assert.True(music.isPlaying);
        Assert.Equal(0.5f, music.volume);
    }

    [Fact]
    public void SoundOnOffFlipsThePauseTheSpriteAndTheStoredSettingTogether()
    {
        Fresh.Game("play 1", "wait 0.1", "call PlayUI SoundOnOff");

        Assert.True(AudioListener.pause);
        Assert.Equal("SoundOffSprite", Fresh.Get<Image>("SoundButton").sprite.name);
        Assert.False(GameManager.Instance.GetSound());

        // The off sprite is still shown after a restart, and the next press turns sound, sprite
        // and setting back on.
        Fresh.Run("call PlayUI OnRestart", "wait 0.1");
        Assert.Equal("SoundOffSprite", Fresh.Get<Image>("SoundButton").sprite.name);

        Fresh.Run("call PlayUI SoundOnOff");
        Assert.False(AudioListener.pause);
        Assert.Equal("SoundOnSprite", Fresh.Get<Image>("SoundButton").sprite.name);
        Assert.True(GameManager.Instance.GetSound());
    }
}
