/*
 * Checks how the play scene sets itself up per level and how its buttons act: weather, pause,
 * level complete, game over, scene changes and camera views. Each test starts a fresh game, often
 * boards with Fresh.Board, then checks panels, Time.timeScale, the saved levels and the ad lines
 * that Fresh.Run captures. Ad checks look for the network's show line in the printed text, so
 * which network an end screen uses depends on which ads were already shown in that game.
 */
using StandIn;
using UnityEngine;
using Xunit;

public class PlaySceneTests
{
    [Fact]
    public void ARainyLevelSetsItselfUpWithThunderAndLightning()
    {
        // At 0.9 seconds no announcement has played and the loading button is hidden; by 1.1 one
        // of two announcement clips has played as a one-shot.
        Fresh.Game("play 6", "wait 0.9");
        Assert.True(Fresh.On("Level6"));
        Assert.False(Fresh.On("InTrainPassenger1"));
        Assert.Null(Fresh.Get<AudioSource>("PlayUI").lastOneShot);
        Assert.False(Fresh.On("PassengersLoadingBtn"));

        Fresh.Run("wait 0.2");
        Assert.Contains(Fresh.Get<AudioSource>("PlayUI").lastOneShot.name, new[] { "Anouncement1", "Anouncement2" });
        // The loading button shows by 3.1 seconds, while the building clones appear only between
        // 3.1 and 4.1.
        Fresh.Run("wait 2");
        Assert.True(Fresh.On("PassengersLoadingBtn"));
        Assert.DoesNotContain(Engine.Objects, o => o.name == "Building(Clone)");
        Fresh.Run("wait 1");
        Assert.Contains(Engine.Objects, o => o.name == "Building(Clone)");
        Assert.Equal(("RainyskyBox", 0.6f), (RenderSettings.skybox.name, RenderSettings.ambientIntensity));
        Assert.Equal("Grass1", Fresh.Get<Terrain>("Terrain").terrainData.splatPrototypes[0].texture.name);

        // By 11.1 seconds (4.1 + 7) the thunder source is playing and the directional light is
        // down to 0.5.
        Fresh.Run("wait 7");
        Assert.True(Fresh.Get<AudioSource>("Thundrsfx").isPlaying);
        Assert.Equal(0.5f, Fresh.Get<Light>("Directlght").intensity);
    }

    /// <summary>
    /// Levels 5 and 11 check the sunny and snowy set-ups: ambient intensity stays at 1, against 0.6
    /// on rainy level 6, and no Thundrsfx object exists.
    /// </summary>
    [Theory]
    [InlineData(5, "ShinyskyBox", "Grass1")]
    [InlineData(11, "snowbox", "Snow1")]
    public void SunnyAndSnowyLevelsHaveTheirSkyAndTerrainAndNoThunder(int level, string skybox, string texture)
    {
        Fresh.Game("play " + level, "wait 0.1");

        Assert.Equal((skybox, 1f), (RenderSettings.skybox.name, RenderSettings.ambientIntensity));
        Assert.Equal(texture, Fresh.Get<Terrain>("Terrain").terrainData.splatPrototypes[0].texture.name);
        Assert.DoesNotContain(Engine.Objects, o => o.name == "Thundrsfx");
    }

    [Fact]
    public void PauseStopsTimeWithOneStartAppAdAndResumeUndoesIt()
    {
        Fresh.Game("play 1");
        Fresh.Run(Fresh.Board);

        // The first pause prints a StartApp ad and a second pause after resuming in the same game
        // prints none.
        Assert.Contains("StartApp showAd", Fresh.Run("call PlayUI OnPause"));
        Assert.Equal((0f, true, false), (Time.timeScale, Fresh.On("PausePanel"), Fresh.On("PlayModePanel")));
        Fresh.Run("call PlayUI OnResume");
        Assert.Equal((1f, false, true), (Time.timeScale, Fresh.On("PausePanel"), Fresh.On("PlayModePanel")));
        Assert.DoesNotContain("StartApp showAd", Fresh.Run("call PlayUI OnPause"));

        Fresh.Run("call PlayUI OkGo");
        Assert.False(Fresh.On("OKGO"));
    }

    [Fact]
    public void CompletingALevelShowsOneAdStopsTimeAndUnlocksTheNext()
    {
        // The 0.1 seconds before play let the start-up ad calls that LoadingTests checks print
        // before the level starts.
        Fresh.Game("wait 0.1", "play 3");
        Fresh.Run(Fresh.Board);
        string printed = Fresh.Run("call PlayUI OnLevelComplete");

        // Level complete shows Unity Ads and not Heyzap, while the game-over test below expects
        // the reverse; both remove the banner.
        Assert.Contains("AdMob removeBanner defaultBanner", printed);
        Assert.Contains("Unity Ads Show", printed);
        Assert.DoesNotContain("Heyzap interstitial Show", printed);
        Assert.Equal((0f, true, false, true), (Time.timeScale, Fresh.On("LevelCompletePanel"), Fresh.On("PlayModePanel"), Fresh.On("NextButton")));
        // Completing level 3 makes GetLevel(3) true, one index past the level itself, and
        // NextButton stays shown.
        Assert.True(GameManager.Instance.GetLevel(3));
    }

    [Fact]
    public void TheLastLevelHidesNextInsteadOfUnlocking()
    {
        // Level 15 is the last level here: its complete panel shows with NextButton hidden.
        Fresh.Game("play 15", "wait 0.1", "call PlayUI OnLevelComplete");

        Assert.Equal((true, false), (Fresh.On("LevelCompletePanel"), Fresh.On("NextButton")));
    }

    [Fact]
    public void GameOverShowsOneAdStopsTimeAndShowsItsPanel()
    {
        Fresh.Game("wait 0.1", "play 1");
        Fresh.Run(Fresh.Board);
        string printed = Fresh.Run("call PlayUI OnGameOver");

        Assert.Contains("AdMob removeBanner defaultBanner", printed);
        Assert.Contains("Heyzap interstitial Show", printed);
        Assert.DoesNotContain("Unity Ads Show", printed);
        Assert.Equal((0f, true, false), (Time.timeScale, Fresh.On("GameOverPanel"), Fresh.On("PlayModePanel")));
    }

    [Fact]
    public void EndScreensFallBackToTheOtherNetworkAndShowNoAdAfterOne()
    {
        // Each Fresh.Game starts over, so the three runs are independent: a network whose button
        // already showed an ad is passed over for the other, and after a pause ad no end-screen ad
        // is shown.
        Fresh.Game("wait 0.1", "call AdsScript Unity", "play 1", "wait 0.1");
        Assert.Contains("Heyzap interstitial Show", Fresh.Run("call PlayUI OnLevelComplete"));

        Fresh.Game("wait 0.1", "call AdsScript Heyzap", "play 1", "wait 0.1");
        Assert.Contains("Unity Ads Show", Fresh.Run("call PlayUI OnGameOver"));

        Fresh.Game("wait 0.1", "play 1", "wait 0.1", "call PlayUI OnPause");
        // " Show" with a capital S matches only the Unity Ads and Heyzap show lines, not the
        // lower-case StartApp or AdMob ones.
        Assert.DoesNotContain(" Show", Fresh.Run("call PlayUI OnGameOver"));
    }

    [Fact]
    public void AGameOverAfterTheLevelIsCompleteIsIgnored()
    {
        // Once the level is complete, a later game over leaves its panel hidden.
        Fresh.Game("play 1", "wait 0.1", "call PlayUI OnLevelComplete", "call PlayUI OnGameOver");

        Assert.False(Fresh.On("GameOverPanel"));
    }

    [Fact]
    public void SceneButtonsLoadTheirScenes()
    {
        Fresh.Game("play 4", "wait 0.1");

        // Restart reloads PlayM with level 4 and FromNext false, Next loads Main with FromNext
        // true and level 5, and Home loads Loading and clears FromNext.
        Assert.Contains("scene PlayM loaded", Fresh.Run("call PlayUI OnRestart"));
        Assert.Equal((false, 4), (GameManager.FromNext, GameManager.LevelToPlay));
        Assert.Contains("scene Main loaded", Fresh.Run("call PlayUI OnNext"));
        Assert.Equal((true, 5), (GameManager.FromNext, GameManager.LevelToPlay));
        Assert.Contains("scene Loading loaded", Fresh.Run("play 5", "call PlayUI OnHome"));
        Assert.False(GameManager.FromNext);
    }

    [Fact]
    public void ChangeCameraStepsThroughTheViews()
    {
        Fresh.Game("play 1", "wait 0.1");
        Camera main = Fresh.Get<Camera>("Main Camera");
        Camera orbit = Fresh.Get<Camera>("CameraOrbit");
        Animator animator = Fresh.Get<Animator>("Main Camera");

        // Press by press: main camera, orbit camera, then the animator's Frnt and DshBrd.
        string[] views = { "True False True False", "False True False True", "True False False True", "True False True False", "False True False True" };
        foreach (string view in views)
        {
            Fresh.Run("call PlayUI ChangeCamera");
            // The fifth press repeats the second and the fourth repeats the first, so the views
            // cycle every three presses.
            Assert.Equal(view, main.enabled + " " + orbit.enabled + " " + animator.GetBool("Frnt") + " " + animator.GetBool("DshBrd"));
        }
    }
}
