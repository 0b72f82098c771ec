/*
 * Drives the door button through timed commands and checks the boarding and arrival sequences step
 * by step. Each test starts a new game through Fresh.Game, then keeps calling Fresh.Run on that
 * same game, so each check sees the state left by the commands before it. Most changes are
 * bracketed by a wait just short of the expected moment and one just past it, which fixes each
 * timing to a window of about 0.2 seconds.
 */
using StandIn;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class DoorTests
{
    /// <summary>
    /// A camera counts as seen when its Camera component is enabled.
    /// </summary>
    private static bool Seen(string camera)
    {
        return Fresh.Get<Camera>(camera).enabled;
    }

    [Fact]
    public void OpeningLetsThePassengersInAndClosingSendsTheTrainOn()
    {
        // The 3.1 second wait lets the door button appear before the press, as in Fresh.Board; one
        // more second lets the passenger get past z 1.
        Fresh.Game("play 1", "wait 3.1", "call PlayUI OpenAndCloseDoor", "wait 1");
        Assert.True(Fresh.Get<Animator>("Door1").GetBool("Door"));
        Assert.True(Fresh.Get<Animator>("Passenger1").GetBool("Walk"));
        Assert.True(Fresh.Get<PMoveForward>("Passenger1").enabled);
        Assert.True(Fresh.Find("Passenger1").transform.position.z > 1);
        Assert.False(Fresh.On("PassengersLoadingBtn"));

        // The second press closes the doors; the checks at 1.9 and 2.1 seconds after it place the
        // door animator's switch-off and the move to the inside view between them.
        Fresh.Run("call PlayUI OpenAndCloseDoor", "wait 1.9");
        Assert.False(Fresh.Get<Animator>("Door1").GetBool("Door"));
        Assert.True(Fresh.Get<Animator>("Door1").enabled);
        Fresh.Run("wait 0.2");
        Assert.Equal((false, true, false), (Fresh.Get<Animator>("Door1").enabled, Seen("InsideView"), Seen("StopCamera")));
        // At 4.9 seconds after closing (1.9 + 0.2 + 2.8) the main camera and play panel are still
        // off, and by 5.1 they are on, matching the 5.1 wait in Fresh.Board.
        Fresh.Run("wait 2.8");
        Assert.Equal((false, false), (Seen("Main Camera"), Fresh.On("PlayModePanel")));
        Fresh.Run("wait 0.2");
        Assert.Equal((true, false, true), (Seen("Main Camera"), Seen("InsideView"), Fresh.On("PlayModePanel")));
        Assert.DoesNotContain(Engine.Objects, o => o.CompareTag("IdlePsngr"));
        Assert.False(Fresh.Get<AudioSource>("PlayUI").isPlaying);

        // Calling ActivePassengersLoadingPanel directly brings back the loading button that
        // opening the doors hid.
        Fresh.Run("call ActivePassengersPanel ActivePassengersLoadingPanel");
        Assert.True(Fresh.On("PassengersLoadingBtn"));
    }

    [Fact]
    public void StayingAtTheFinalStopLetsThePassengersOutThenCompletesTheLevel()
    {
        Fresh.Game("play 2");
        Fresh.Run(Fresh.Board);
        // Speed 3 is set so that the stop at the final platform can be seen setting the slider
        // back to 0.
        Fresh.Get<Slider>("TrainSpeedSlider").value = 3;
        // Twenty seconds at FinalStop leave the play panel up, and one more second ends the run,
        // so the stop is expected between 20 and 21 seconds.
        Fresh.Run("stay FinalStop 20");
        Assert.True(Fresh.On("PlayModePanel"));

        Fresh.Run("stay FinalStop 1");
        Assert.Equal((false, 0f, true, false), (Fresh.On("PlayModePanel"), Fresh.Get<Slider>("TrainSpeedSlider").value, Seen("StopCamera"), Seen("Main Camera")));
        Assert.True(Fresh.Get<Animator>("Door1").enabled && Fresh.Get<Animator>("Door1").GetBool("Door"));
        // The in-train passenger appears between 1.9 and 2.1 seconds after the doors open, and the
        // level-complete panel between 4.9 and 5.1.
        Fresh.Run("wait 1.9");
        Assert.False(Fresh.On("InTrainPassenger1"));
        Fresh.Run("wait 0.2");
        Assert.True(Fresh.On("InTrainPassenger1") && Fresh.Get<InTrainPMoveForward>("InTrainPassenger1").enabled);
        Fresh.Run("wait 2.8");
        Assert.False(Fresh.On("LevelCompletePanel"));
        Fresh.Run("wait 0.2");
        Assert.True(Fresh.On("LevelCompletePanel"));
        Assert.True(GameManager.Instance.GetLevel(2));
    }
}
