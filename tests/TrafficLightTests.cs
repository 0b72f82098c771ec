/*
 * Watches the road light and the realistic light of level 1 through timed waits, reading each as
 * the letters of its lit lamps.
 */
using UnityEngine;
using Xunit;

public class TrafficLightTests
{
    private static string Lit(string crossing)
    {
        return (Fresh.Get<Light>(crossing + " Red").enabled ? "R" : "")
            + (Fresh.Get<Light>(crossing + " Yellow").enabled ? "Y" : "")
            + (Fresh.Get<Light>(crossing + " Green").enabled ? "G" : "");
    }

    [Fact]
    public void BothLightsGoGreenYellowRedInTheirOwnRoundsForEver()
    {
        Fresh.Game("play 1");

        // Each step: seconds to wait, then the road light and the realistic one.
        (string wait, string road, string realistic)[] steps =
        {
            ("1", "G", "G"), ("11", "Y", "G"), ("8", "R", "G"), ("7", "G", "G"),
            ("5", "G", "Y"), ("4", "Y", "R"), ("30", "R", "G"),
        };
        // The waits add up to 1, 12, 20, 27, 32, 36 and 66 seconds: the road light is green again
        // by 27, while the realistic one turns yellow by 32, red by 36 and green by 66.
        foreach ((string wait, string road, string realistic) in steps)
        {
            Fresh.Run("wait " + wait);
            Assert.Equal((road, realistic), (Lit("TrafficLight"), Lit("TrafficLightRealistic")));
        }
    }
}
