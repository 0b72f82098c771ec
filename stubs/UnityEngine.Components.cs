// Stand-in for the Unity engine's components, assets and render settings (UnityEngine): only the
// state that the game's scripts set and read; nothing is drawn and no sound is heard.
using System.Collections.Generic;

namespace UnityEngine
{
    public class Light : Behaviour
    {
        public float intensity = 1;
    }

    public class Camera : Behaviour
    {
    }

    public class Canvas : Behaviour
    {
    }

    public class Animator : Behaviour
    {
        private readonly SortedDictionary<string, bool> bools = new SortedDictionary<string, bool>();

        /// <summary>The bools set so far, for the host to show.</summary>
        public IReadOnlyDictionary<string, bool> parameters
        {
            get { return bools; }
        }

        public void SetBool(string name, bool value)
        {
            bools[name] = value;
        }

        public bool GetBool(string name)
        {
            return bools.TryGetValue(name, out bool value) && value;
        }
    }

    public class Collider : Behaviour
    {
    }

    public class BoxCollider : Collider
    {
    }

    public class AudioSource : Behaviour
    {
        public float volume = 1;

        public bool isPlaying { get; private set; }

        /// <summary>The clip of the last PlayOneShot, for the host to show.</summary>
        public AudioClip lastOneShot { get; private set; }

        public void Play()
        {
            isPlaying = true;
        }

        public void Stop()
        {
            isPlaying = false;
        }

        public void PlayOneShot(AudioClip clip)
        {
            lastOneShot = clip;
            isPlaying = true;
        }
    }

    public static class AudioListener
    {
        public static bool pause;
    }

    public class AudioClip : Object
    {
    }

    public class Sprite : Object
    {
    }

    public class Material : Object
    {
    }

    public class Texture2D : Object
    {
    }

    public class Terrain : Behaviour
    {
        public TerrainData terrainData;
    }

    public class TerrainData : Object
    {
        public SplatPrototype[] splatPrototypes = new SplatPrototype[0];
    }

    public sealed class SplatPrototype
    {
        public Texture2D texture;
    }

    public static class RenderSettings
    {
        public static Material skybox;
        public static float ambientIntensity = 1;
    }
}

namespace UnityEngine.UI
{
    public class Button : Behaviour
    {
    }

    public class Image : Behaviour
    {
        public Sprite sprite;
    }

    public class Text : Behaviour
    {
        public string text = "";
    }

    public class Slider : Behaviour
    {
        public float value;
    }
}
