using UnityEngine;
using Xunit;

public class TrafficLightTests
{
    private static Light Lamp()
    {
        return new GameObject("Lamp").AddComponent<Light>();
    }

    private static string Lit(Light red, Light yellow, Light green)
    {
        return (red.enabled ? "R" : "") + (yellow.enabled ? "Y" : "") + (green.enabled ? "G" : "");
    }

    [Fact]
    public void BothLightsGoGreenYellowRedInTheirOwnRoundsForEver()
    {
        Fresh.Start();
        TrafficLight road = new GameObject("TrafficLight").AddComponent<TrafficLight>();
        road.Red = Lamp();
        road.Yellow = Lamp();
        road.Green = Lamp();
        TrafficLightRealistic realistic = new GameObject("TrafficLightRealistic").AddComponent<TrafficLightRealistic>();
        realistic.Red = Lamp();
        realistic.Yellow = Lamp();
        realistic.Green = Lamp();

        // Each pair: seconds to wait, then the road light and the realistic one.
        (float wait, string road, string realistic)[] steps =
        {
            (1, "G", "G"), (11, "Y", "G"), (8, "R", "G"), (7, "G", "G"),
            (5, "G", "Y"), (4, "Y", "R"), (30, "R", "G"),
        };
        foreach ((float wait, string roadLit, string realisticLit) in steps)
        {
            Fresh.Wait(wait);
            Assert.Equal((roadLit, realisticLit), (Lit(road.Red, road.Yellow, road.Green), Lit(realistic.Red, realistic.Yellow, realistic.Green)));
        }
    }
}
