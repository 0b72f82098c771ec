using System.Linq;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Builds in code the objects that each scene of the game would hold. Art is a blank placeholder
/// named after its field.
/// </summary>
public static class Scenes
{
    /// <summary>The scenes by build index; "PlayM" is asked for by name.</summary>
    public static readonly string[] BuildIndex = { "Loading", "Main" };

    /// <summary>
    /// Unknown names return false, and Load then logs "no scene".
    /// </summary>
    public static bool Build(string scene)
    {
        switch (scene)
        {
            case "Loading":
                Loading();
                return true;
            case "Main":
                // The level menu, which the code does not hold: `play N` does its part.
                return true;
            case "PlayM":
                PlayM();
                return true;
            default:
                return false;
        }
    }

    public static GameObject Make(string name, string tag = "Untagged", bool active = true)
    {
        GameObject gameObject = new GameObject(name);
        gameObject.tag = tag;
        // The tag is set before activation; objects are active unless asked otherwise.
        gameObject.SetActive(active);
        return gameObject;
    }

    /// <summary>
    /// Each call makes a new object, so two calls with one name give two objects.
    /// </summary>
    public static T Add<T>(string name, string tag = "Untagged") where T : Component, new()
    {
        return Make(name, tag).AddComponent<T>();
    }

    private static T Art<T>(string name) where T : Object, new()
    {
        return new T { name = name };
    }

    private static void Loading()
    {
        GameObject music = Make("SoundManager");
        music.AddComponent<AudioSource>();
        music.AddComponent<SoundManager>();
        Add<AdsScript>("AdsScript");
        Add<loadingToMainMenu>("loadingToMainMenu");
    }

    private static void PlayM()
    {
        GameObject ui = Make("PlayUI");
        // The AudioSource sits on the PlayUI object. Tests read announcements from it through
        // Get<AudioSource>("PlayUI").
        ui.AddComponent<AudioSource>();
        PlayUI play = ui.AddComponent<PlayUI>();
        play.BuildingPrefab = Make("Building");
        play.SoundOnSprite = Art<Sprite>("SoundOnSprite");
        play.SoundOffSprite = Art<Sprite>("SoundOffSprite");
        play.SoundButton = Add<Button>("SoundButton");
        play.SoundButton.gameObject.AddComponent<Image>();
        play.PassengersLoadingBtn = Make("PassengersLoadingBtn", active: false);
        // The train waits at the platform until the doors have closed, which shows the play panel.
        play.PlayModePanel = Make("PlayModePanel", active: false);
        play.PausePanel = Make("PausePanel", active: false);
        play.LevelCompletePanel = Make("LevelCompletePanel", active: false);
        play.GameOverPanel = Make("GameOverPanel", active: false);
        play.OKGO = Make("OKGO");
        play.NextButton = Make("NextButton");
        play.LoadingWaitPanel = Make("LoadingWaitPanel", active: false);
        // The warning text starts off; only the warning zones are expected to show it.
        play.SignalWarning = Add<Text>("SignalWarning");
        play.SignalWarning.enabled = false;
        play.CurrentSpeed = Add<Text>("CurrentSpeed");
        play.GameOverMessage = Add<Text>("GameOverMessage");
        play.TrainSpeedSlider = Add<Slider>("TrainSpeedSlider");
        // Level N is at index N - 1, and all 15 start inactive. After "play 6", Level6 is expected
        // on.
        play.Levels = Enumerable.Range(1, 15).Select(n => Make("Level" + n, active: false)).ToArray();
        play.RainyskyBox = Art<Material>("RainyskyBox");
        play.ShinyskyBox = Art<Material>("ShinyskyBox");
        play.snowbox = Art<Material>("snowbox");
        play.Directlght = Add<Light>("Directlght");
        play.Anouncement1 = Art<AudioClip>("Anouncement1");
        play.Anouncement2 = Art<AudioClip>("Anouncement2");
        play.DoorSfx = Add<AudioSource>("DoorSfx");
        play.tr = Add<Terrain>("Terrain");
        play.tr.terrainData = Art<TerrainData>("TerrainData");
        play.SnowTextureForTerrain = new[] { Art<Texture2D>("Snow1"), Art<Texture2D>("Snow2") };
        play.GrassTextureForTerrain = new[] { Art<Texture2D>("Grass1"), Art<Texture2D>("Grass2") };
        play.Thundrsfx = Add<AudioSource>("Thundrsfx").gameObject;

        // Two of each are made so the tests can check that every object under a tag agrees.
        for (int i = 1; i <= 2; i++)
        {
            Add<Animator>("Door" + i, "DoorAnim");
            Add<Animator>("Passenger" + i, "Passengers").gameObject.AddComponent<PMoveForward>().enabled = false;
            Add<InTrainPMoveForward>("InTrainPassenger" + i, "InTrainPassengers");
            Make("IdlePassenger" + i, "IdlePsngr");
            Add<Light>("Signal" + i + " Red", "Red");
            Add<Light>("Signal" + i + " Yellow", "Yellow");
            Add<Light>("Signal" + i + " Green", "Green");
            Add<Light>("BlinkingSignal" + i, "SignalBlinking");
        }
        // This object holds both the camera animator and a Main Camera that starts off.
        // ChangeCamera is checked against both.
        Add<Animator>("Main Camera", "MainCamera").gameObject.AddComponent<Camera>().enabled = false;
        Add<Camera>("CameraOrbit", "CameraOrbit").enabled = false;
        // StopCamera is the only camera on when the scene is built.
        Add<Camera>("StopCamera", "StopCamera");
        Add<Camera>("InsideView", "InsideView").enabled = false;
        Add<Camera>("TrackSwitcherCamera", "TrackSwitcherCamera").enabled = false;
        GameObject switcher = Make("TrackSwitcherCanvas", "TrackSwitcherCanvas");
        switcher.AddComponent<Canvas>().enabled = false;
        // The track switcher shares PlayUI's PlayModePanel object, so either can show it.
        switcher.AddComponent<TrackSwitcherUI>().PlayModePanel = play.PlayModePanel;
        Add<Text>("Ins", "Ins");

        Add<BoxCollider>("SignalBreak", "SignalBreak");
        // Rood shares the SignalBreak tag but has its own animator. Zone lookups by name still
        // pick SignalBreak.
        Add<BoxCollider>("Rood", "SignalBreak").gameObject.AddComponent<Animator>();
        foreach (string zone in new[] { "SignalAhead", "Cross", "JoinTrack", "GameOver", "Finish", "FinalStop" })
        {
            // Each zone is named after its tag, so both "enter" and "stay" can find it by one
            // word.
            Add<BoxCollider>(zone, zone);
        }
        // The crossing train starts inactive until the Cross zone shows it.
        Add<Player>("Train").CrossTrain1 = Make("CrossTrain1", active: false);
        Add<ActivePassengersPanel>("ActivePassengersPanel").PassengersLoadingBtn = play.PassengersLoadingBtn;

        TrafficLight road = Add<TrafficLight>("TrafficLight");
        road.Red = Add<Light>("TrafficLight Red");
        road.Yellow = Add<Light>("TrafficLight Yellow");
        road.Green = Add<Light>("TrafficLight Green");
        TrafficLightRealistic realistic = Add<TrafficLightRealistic>("TrafficLightRealistic");
        realistic.Red = Add<Light>("TrafficLightRealistic Red");
        realistic.Yellow = Add<Light>("TrafficLightRealistic Yellow");
        realistic.Green = Add<Light>("TrafficLightRealistic Green");
    }
}
