// Stand-in for the Unity engine's core (UnityEngine): not the engine, only the members that the
// game's scripts call. Objects live in one scene list; StandIn.Engine runs their frames.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using StandIn;

namespace UnityEngine
{
    public class Object
    {
        internal bool destroyed;

        public string name { get; set; }

        // As in the engine, a destroyed object equals null and tests false.
        public static bool operator ==(Object a, Object b)
        {
            bool aNull = (object)a == null || a.destroyed;
            bool bNull = (object)b == null || b.destroyed;
            return aNull || bNull ? aNull && bNull : ReferenceEquals(a, b);
        }

        public static bool operator !=(Object a, Object b)
        {
            return !(a == b);
        }

        public static implicit operator bool(Object o)
        {
            return o != null;
        }

        public override bool Equals(object other)
        {
            return other is Object o && this == o;
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        public static void Destroy(Object obj)
        {
            Engine.Destroy(obj);
        }

        public static void DestroyImmediate(Object obj)
        {
            Engine.Destroy(obj);
        }

        public static void DontDestroyOnLoad(Object target)
        {
            GameObject go = target as GameObject ?? ((Component)target).gameObject;
            go.kept = true;
        }

        public static Object FindObjectOfType(Type type)
        {
            return Engine.Objects.Where(o => o.activeInHierarchy)
                .SelectMany(o => o.GetComponents<Component>())
                .FirstOrDefault(type.IsInstanceOfType);
        }

        /// <summary>Copies the object's name, tag and active state; the copy has no components.</summary>
        public static Object Instantiate(Object original)
        {
            GameObject source = (GameObject)original;
            GameObject copy = new GameObject(source.name + "(Clone)");
            copy.tag = source.tag;
            copy.SetActive(source.activeSelf);
            return copy;
        }
    }

    public sealed class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        internal bool kept;

        public string tag = "Untagged";

        public GameObject(string name)
        {
            this.name = name;
            activeSelf = true;
            transform = AddComponent<Transform>();
            Engine.Add(this);
        }

        public bool activeSelf { get; private set; }

        public bool activeInHierarchy
        {
            get { return activeSelf && !destroyed; }
        }

        public GameObject gameObject
        {
            get { return this; }
        }

        public Transform transform { get; private set; }

        public void SetActive(bool value)
        {
            activeSelf = value;
        }

        public bool CompareTag(string tag)
        {
            return this.tag == tag;
        }

        /// <summary>Awake runs at once, as in the engine.</summary>
        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T();
            component.gameObject = this;
            components.Add(component);
            if (component is MonoBehaviour behaviour)
            {
                Engine.Call(behaviour, "Awake");
            }
            return component;
        }

        public T GetComponent<T>()
        {
            return GetComponents<T>().FirstOrDefault();
        }

        public T[] GetComponents<T>()
        {
            return components.Where(c => !c.destroyed).OfType<T>().ToArray();
        }

        /// <summary>Calls the named method on every script of this object that has one.</summary>
        public void SendMessage(string methodName, object value)
        {
            foreach (MonoBehaviour behaviour in GetComponents<MonoBehaviour>())
            {
                Engine.Call(behaviour, methodName, value);
            }
        }

        public static GameObject[] FindGameObjectsWithTag(string tag)
        {
            return Engine.Objects.Where(o => o.activeInHierarchy && o.CompareTag(tag)).ToArray();
        }

        public static GameObject FindGameObjectWithTag(string tag)
        {
            return FindGameObjectsWithTag(tag).FirstOrDefault();
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }

        public Transform transform
        {
            get { return gameObject.transform; }
        }

        public T GetComponent<T>()
        {
            return gameObject.GetComponent<T>();
        }
    }

    public class Behaviour : Component
    {
        public bool enabled { get; set; } = true;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool started;

        /// <summary>Runs the coroutine at once up to its first yield.</summary>
        public void StartCoroutine(IEnumerator routine)
        {
            Engine.StartCoroutine(this, routine);
        }

        public void StartCoroutine(string methodName)
        {
            StartCoroutine(methodName, null);
        }

        /// <summary>Finds the coroutine by name, private ones too, and hands it the value.</summary>
        public void StartCoroutine(string methodName, object value)
        {
            if (Engine.Call(this, methodName, value) is IEnumerator routine)
            {
                StartCoroutine(routine);
            }
        }
    }

    public struct Vector3
    {
        public float x;
        public float y;
        public float z;

        public Vector3(float x, float y, float z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }

        public static Vector3 forward
        {
            get { return new Vector3(0, 0, 1); }
        }

        public static Vector3 operator *(Vector3 v, float d)
        {
            return new Vector3(v.x * d, v.y * d, v.z * d);
        }

        public static Vector3 operator +(Vector3 a, Vector3 b)
        {
            return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
        }

        public override string ToString()
        {
            return FormattableString.Invariant($"({x:0.00}, {y:0.00}, {z:0.00})");
        }
    }

    /// <summary>Position only: nothing here rotates, so moving along the object's own axes is moving
    /// along the world's.</summary>
    public class Transform : Component
    {
        public Vector3 position;

        public void Translate(Vector3 translation)
        {
            position = position + translation;
        }
    }

    public sealed class WaitForSeconds
    {
        internal readonly float seconds;

        public WaitForSeconds(float seconds)
        {
            this.seconds = seconds;
        }
    }

    public static class Time
    {
        /// <summary>Game time: it runs on at timeScale times the frames' own time.</summary>
        public static float time { get; internal set; }

        public static float deltaTime { get; internal set; }

        public static float timeScale { get; set; } = 1;
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            Engine.Log(Convert.ToString(message, System.Globalization.CultureInfo.InvariantCulture));
        }
    }

    public static class Application
    {
        private static string dataPath;

        /// <summary>A folder of the user's own, made when first asked for; a test may point it at a
        /// folder of its own.</summary>
        public static string persistentDataPath
        {
            get
            {
                if (dataPath == null)
                {
                    dataPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "unity3d", "TrainGame");
                }
                Directory.CreateDirectory(dataPath);
                return dataPath;
            }
            set { dataPath = value; }
        }

        public static void LoadLevel(int index)
        {
            Engine.LoadScene(index, null);
        }
    }

    public static class PlayerPrefs
    {
        /// <summary>Nothing in the game stores a key, so every key reads as the engine's default, 0.</summary>
        public static int GetInt(string key)
        {
            return 0;
        }
    }

    public static class Random
    {
        private static readonly System.Random random = new System.Random();

        public static float value
        {
            get { return (float)random.NextDouble(); }
        }
    }

    public static class Screen
    {
        public static int sleepTimeout { get; set; }
    }

    public static class SleepTimeout
    {
        public const int NeverSleep = -1;
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        public static void LoadSceneAsync(string sceneName)
        {
            StandIn.Engine.LoadScene(-1, sceneName);
        }
    }
}
