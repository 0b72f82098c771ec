using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using StandIn;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// Does the engine's part: builds the scene that the game asks for, runs its frames and delivers
/// clicks and trigger zones, one typed command at a time.
/// </summary>
public sealed class Game
{
    /// <summary>
    /// Each simulated frame advances 0.02 s, so waits and stays move in steps of that size: "wait
    /// 3.1" runs 155 frames.
    /// </summary>
    private const float Step = 0.02f;

    /// <summary>Starts with the first scene, "Loading".</summary>
    public void Start()
    {
        Engine.Reset();
        // The hook is set after the reset, so every later scene request from the game comes back
        // through Load.
        Engine.SceneRequested = Load;
        // Build index 0 resolves through Scenes.BuildIndex to "Loading".
        Load(0, null);
    }

    /// <summary>
    /// Runs one typed command. A missing argument, an unreadable number or one out of range is
    /// logged and the command is dropped. Any other exception reaches the caller.
    /// </summary>
    public void Run(string line)
    {
        string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        if (words.Length == 0)
        {
            return;
        }
        try
        {
            switch (words[0])
            {
                case "wait":
                    Wait(float.Parse(words[1], CultureInfo.InvariantCulture));
                    break;
                case "play":
                    // The level is stored before PlayM is asked for. PlayM has no build index, so
                    // it is asked for by name.
                    GameManager.LevelToPlay = int.Parse(words[1]);
                    SceneManager.LoadSceneAsync("PlayM");
                    break;
                case "call":
                    Call(words[1], words[2], words.Skip(3).ToArray());
                    break;
                case "enter":
                    // With one word, the tag is also the zone's name. "enter SignalBreak"
                    // therefore finds the zone named SignalBreak, not Rood, which shares its tag.
                    Enter(words[1], words.Length > 2 ? words[2] : words[1]);
                    break;
                case "stay":
                    Stay(words[1], int.Parse(words[2]));
                    break;
                case "show":
                    // With no name, every object matches, since every string contains the empty
                    // string.
                    Show(words.Length > 1 ? words[1] : "");
                    break;
                default:
                    Engine.Log("unknown command: " + line);
                    break;
            }
        }
        catch (Exception e) when (e is IndexOutOfRangeException || e is FormatException || e is OverflowException)
        {
            Engine.Log("cannot read the command: " + line);
        }
    }

    private static void Load(int buildIndex, string scene)
    {
        // A null name means a request by build index. An index past BuildIndex becomes "#N", which
        // Build refuses, so "no scene #N" is logged.
        scene = scene ?? (buildIndex < Scenes.BuildIndex.Length ? Scenes.BuildIndex[buildIndex] : "#" + buildIndex);
        Engine.Log(Scenes.Build(scene) ? "scene " + scene + " loaded" : "no scene " + scene);
    }

    private static void Wait(float seconds)
    {
        // Rounding keeps the frame count steady when the float division lands just under a whole
        // number (0.1 / 0.02 gives 5 frames). Zero or negative seconds run no frame.
        for (int frame = 0; frame < Math.Round(seconds / Step); frame++)
        {
            Engine.Frame(Step);
        }
    }

    private static void Call(string className, string methodName, string[] args)
    {
        // The class name is looked up in the game's own assembly. The target is the first live
        // component that is of that type or derives from it.
        Type type = typeof(PlayUI).Assembly.GetType(className);
        Component target = type == null ? null : Engine.Objects.SelectMany(o => o.GetComponents<Component>()).FirstOrDefault(type.IsInstanceOfType);
        MethodInfo method = type?.GetMethods(BindingFlags.Public | BindingFlags.Instance)
            .FirstOrDefault(m => m.Name == methodName && m.GetParameters().Length == args.Length);
        // The target is checked first, so a class with no live instance is reported as such even
        // when the method is also missing.
        if (target == null)
        {
            Engine.Log("no live " + className);
            return;
        }
        if (method == null)
        {
            Engine.Log(className + " has no public method " + methodName + " with " + args.Length + " arguments");
            return;
        }
        // The text arguments are converted with the invariant culture, so "0.5" parses the same
        // everywhere. A FormatException here is reported by Run.
        object[] values = method.GetParameters()
            .Select((p, i) => Convert.ChangeType(args[i], p.ParameterType, CultureInfo.InvariantCulture)).ToArray();
        try
        {
            object result = method.Invoke(target, values);
            if (method.ReturnType != typeof(void))
            {
                Engine.Log(className + "." + methodName + " returned " + result);
            }
        }
        catch (TargetInvocationException e)
        {
            // Exceptions thrown inside the called method arrive wrapped. Only the inner message is
            // logged, and the run goes on.
            Engine.Log(className + "." + methodName + " failed: " + e.InnerException.Message);
        }
    }

    private static GameObject Train()
    {
        // The train is the first Player in the scene.
        Component player = (Component)UnityEngine.Object.FindObjectOfType(typeof(Player));
        if (player == null)
        {
            Engine.Log("no train in this scene");
        }
        return player == null ? null : player.gameObject;
    }

    /// <summary>The scene's zone with that tag and name, or a new one.</summary>
    private static BoxCollider Zone(string tag, string name)
    {
        // A zone must match both tag and name. When none does, a new enabled zone is made, so
        // "enter" works even where the scene holds no such zone.
        GameObject zone = Engine.Objects.FirstOrDefault(o => o.CompareTag(tag) && o.name == name);
        return zone != null ? zone.GetComponent<BoxCollider>() : Scenes.Add<BoxCollider>(name, tag);
    }

    /// <summary>The physics tells the train of a zone only while the zone's collider is on.</summary>
    private static void Enter(string tag, string name)
    {
        GameObject train = Train();
        if (train == null)
        {
            return;
        }
        BoxCollider zone = Zone(tag, name);
        if (zone.enabled)
        {
            train.SendMessage("OnTriggerEnter", zone);
        }
        else
        {
            Engine.Log("the " + name + " zone's collider is off");
        }
    }

    private static void Stay(string tag, int steps)
    {
        GameObject train = Train();
        if (train == null)
        {
            return;
        }
        // Stay looks the zone up by its tag as its name too, so it needs a zone named after its
        // tag.
        BoxCollider zone = Zone(tag, tag);
        for (int step = 0; step < steps; step++)
        {
            // The collider is checked on every step, because the train may switch the zone off
            // during the stay. The frame still runs, so a stay always lasts steps × 0.02 s.
            if (zone.enabled)
            {
                train.SendMessage("OnTriggerStay", zone);
            }
            Engine.Frame(Step);
        }
    }

    private static void Show(string name)
    {
        Terrain terrain = (Terrain)UnityEngine.Object.FindObjectOfType(typeof(Terrain));
        IEnumerable<string> textures = terrain == null ? Enumerable.Empty<string>() : terrain.terrainData.splatPrototypes.Select(s => s.texture.name);
        Engine.Log(string.Format(CultureInfo.InvariantCulture, "timeScale {0}, sound paused {1}, skybox {2}, ambient {3}, terrain [{4}]",
            Time.timeScale, AudioListener.pause, RenderSettings.skybox == null ? "none" : RenderSettings.skybox.name,
            RenderSettings.ambientIntensity, string.Join(" ", textures)));
        foreach (GameObject gameObject in Engine.Objects.Where(o => o.name.Contains(name)))
        {
            IEnumerable<string> states = gameObject.GetComponents<Component>().Select(Describe).Where(s => s != null);
            Engine.Log(gameObject.name + " [" + gameObject.tag + "] " + (gameObject.activeSelf ? "on" : "off") + string.Concat(states.Select((s, i) => (i == 0 ? ": " : "; ") + s)));
        }
    }

    private static string Describe(Component component)
    {
        string state = component.GetType().Name + (component is Behaviour behaviour ? (behaviour.enabled ? " on" : " off") : "");
        switch (component)
        {
            case Transform transform:
                // A transform at the origin yields null, and Show drops it, so only moved objects
                // report a position.
                return transform.position.Equals(default(Vector3)) ? null : "at " + transform.position;
            case Light light:
                return state + FormattableString.Invariant($" intensity {light.intensity}");
            case Text text:
                return state + " \"" + text.text + "\"";
            case Animator animator:
                return state + string.Concat(animator.parameters.Select(p => " " + p.Key + "=" + p.Value));
            case AudioSource audio:
                return state + (audio.isPlaying ? " playing" : " stopped") + (audio.lastOneShot == null ? "" : " " + audio.lastOneShot.name);
            case Image image:
                return state + " " + (image.sprite == null ? "no sprite" : image.sprite.name);
            case Slider slider:
                return state + FormattableString.Invariant($" value {slider.value}");
            default:
                return state;
        }
    }
}
