/*
 * Checks the signals of level 1: lamp colours by tag, blinking, zones that end the game or warn,
 * the crossing train and the track switcher. The stages are reached by timed waits, "enter"
 * commands on tagged or named zones, and Fresh.Board for boarding.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class SignalTests
{
    /// <summary>
    /// Collects the distinct enabled states of the Light on every object with the tag, so a
    /// one-element array means all of them agree.
    /// </summary>
    private static bool[] Lit(string tag)
    {
        return GameObject.FindGameObjectsWithTag(tag).Select(o => o.GetComponent<Light>().enabled).Distinct().ToArray();
    }

    [Fact]
    public void EverySignalStartsRedAndTheBlinkingLightsBlinkEachSecond()
    {
        Fresh.Game("play 1", "wait 0.5");
        Assert.Equal(new[] { true }, Lit("Red"));
        Assert.Equal(new[] { false }, Lit("Yellow"));
        Assert.Equal(new[] { false }, Lit("Green"));
        Assert.Equal(new[] { true }, Lit("SignalBlinking"));

        // The blinking lights are on at 0.5 seconds, off at 1.5 and on again at 2.5, so they flip
        // each second.
        Fresh.Run("wait 1");
        Assert.Equal(new[] { false }, Lit("SignalBlinking"));
        Fresh.Run("wait 1");
        Assert.Equal(new[] { true }, Lit("SignalBlinking"));
    }

    [Fact]
    public void ClosingTheDoorsTurnsEverySignalGreenAndDisarmsTheBreaks()
    {
        Fresh.Game("play 1");
        Fresh.Run(Fresh.Board);

        Assert.Equal(new[] { false }, Lit("Red"));
        Assert.Equal(new[] { true }, Lit("Green"));
        // After boarding every SignalBreak collider is disabled, which is why entering one
        // afterwards leaves the game-over panel hidden.
        Assert.All(GameObject.FindGameObjectsWithTag("SignalBreak"), o => Assert.False(o.GetComponent<BoxCollider>().enabled));
        Assert.True(Fresh.Get<Animator>("Rood").GetBool("On"));
        Assert.False(Fresh.Get<Animator>("Rood").GetBool("Off"));
        Fresh.Run("enter SignalBreak");
        Assert.False(Fresh.On("GameOverPanel"));
    }

    [Theory]
    [InlineData("SignalBreak", "Signal Break Voilation")]
    [InlineData("Finish", "Trains Accident")]
    [InlineData("GameOver", "Watch Out")]
    public void ZonesThatEndTheGameSayWhyOnce(string zone, string message)
    {
        // Each zone puts up its own game-over text, stops time and ends with its own collider
        // disabled.
        Fresh.Game("play 1", "wait 0.1", "enter " + zone);

        Assert.Equal((message, true, 0f), (Fresh.Get<Text>("GameOverMessage").text, Fresh.On("GameOverPanel"), Time.timeScale));
        Assert.False(Fresh.Get<BoxCollider>(zone).enabled);
    }

    [Fact]
    public void WarningZonesShowTheirMessageFor4sAndCrossBringsTheOtherTrain()
    {
        // The warning is still shown 3.9 seconds after entry and gone by 4.1; a second entry does
        // not show it again.
        Fresh.Game("play 1", "wait 0.1", "enter SignalAhead", "wait 3.9");
        Text warning = Fresh.Get<Text>("SignalWarning");
        Assert.Equal(("Traffic Signal Ahead", true), (warning.text, warning.enabled));
        Fresh.Run("wait 0.2");
        Assert.False(warning.enabled);
        Fresh.Run("enter SignalAhead");
        Assert.False(warning.enabled);

        Assert.False(Fresh.On("CrossTrain1"));
        // Crossing enables CrossTrain1 and reuses the same warning Text for the stop message.
        Fresh.Run("enter Cross");
        Assert.Equal(("Stop On Signal Train Is Coming", true, true), (warning.text, warning.enabled, Fresh.On("CrossTrain1")));
    }

    [Fact]
    public void JoinTrackStopsTheTrainAtTheSwitcherUntilOkGoodToGo()
    {
        Fresh.Game("play 1");
        Fresh.Run(Fresh.Board);
        // Speed 3 is set so that the join track can be seen setting the slider back to 0.
        Fresh.Get<Slider>("TrainSpeedSlider").value = 3;
        Fresh.Run("enter JoinTrack");
        Assert.Equal((false, 0f), (Fresh.On("PlayModePanel"), Fresh.Get<Slider>("TrainSpeedSlider").value));
        Assert.True(Fresh.Get<Canvas>("TrackSwitcherCanvas").enabled && Fresh.Get<Camera>("TrackSwitcherCamera").enabled);
        // The Ins text is off 1.1 seconds after the stop and on by 1.6.
        Fresh.Run("wait 1.1");
        Assert.False(Fresh.Get<Text>("Ins").enabled);
        Fresh.Run("wait 0.5");
        Assert.True(Fresh.Get<Text>("Ins").enabled);

        // OkGoodToGo brings the play panel back and turns both the switcher canvas and the
        // switcher camera off.
        Fresh.Run("call TrackSwitcherUI OkGoodToGo");
        Assert.True(Fresh.On("PlayModePanel"));
        Assert.False(Fresh.Get<Canvas>("TrackSwitcherCanvas").enabled || Fresh.Get<Camera>("TrackSwitcherCamera").enabled);
    }
}
