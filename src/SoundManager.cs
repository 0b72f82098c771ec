/*
 * Keeps one persistent music player: the Instance getter creates a GameObject with an AudioSource
 * and this component when needed, and Awake destroys duplicates, keeps the object across scene
 * loads, pauses all audio when GameManager reports sound off, and starts playback.
 */
using UnityEngine;

public class SoundManager : MonoBehaviour {

    private static SoundManager instance = null;
    public static SoundManager Instance
    {
        get
        {
            if (instance == null)
            {
                GameObject music = new GameObject("SoundManager");
                // The AudioSource is added first because AddComponent runs Awake right away, and
                // Awake plays that source.
                music.AddComponent<AudioSource>();
                instance = music.AddComponent<SoundManager>();
            }
            return instance;
        }
    }

    // Use this for initialization
    void Awake()
    {
        if (instance != null && instance != this)
        {
            Destroy(this.gameObject);
            return;
        }
        else
        {
            instance = this;
        }
        DontDestroyOnLoad(this.gameObject);

        if(GameManager.Instance.GetSound())
        {
            AudioListener.pause = false;
        }
        else
        {
            AudioListener.pause = true;
        }
        this.GetComponent<AudioSource>().Play();
    }

    public void Volume(float volume)
    {
        this.GetComponent<AudioSource>().volume = volume;
    }
}
