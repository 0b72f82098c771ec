/*
 * Runs the in-game UI and scene effects for a train level. Awake and Start pick the level object
 * from the level number kept in GameManager, set the sky, light and terrain textures by level
 * range, and start timed coroutines for the announcement, the door button and the buildings.
 * Button handlers pause, resume, switch cameras, toggle sound and drive the door/boarding
 * sequence, which ends in a closing coroutine that hands control back to Player. A single `once`
 * flag, reset on each scene load, allows at most one interstitial ad per scene across pause,
 * level-complete and game-over.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using UnityEngine.Advertisements;
using Heyzap;
using StartApp;


public class PlayUI : MonoBehaviour {

	public GameObject BuildingPrefab;
	public Sprite SoundOnSprite;
	public Sprite SoundOffSprite;
	public Button SoundButton;
	public GameObject PassengersLoadingBtn;
	public GameObject PlayModePanel;
	public GameObject PausePanel;
	public GameObject LevelCompletePanel;
	public GameObject GameOverPanel;
    public GameObject OKGO;
	public GameObject NextButton;
	public GameObject LoadingWaitPanel;
	public Text SignalWarning;
	public Text CurrentSpeed;
	public Text GameOverMessage;
    public Slider TrainSpeedSlider;
    public GameObject[] Levels;
	public Material RainyskyBox;
	public Material ShinyskyBox;
	public Material snowbox;
	public Light Directlght;
	public AudioClip Anouncement1;
    public AudioClip Anouncement2;
    public AudioSource DoorSfx;
    /// <summary>
    /// True until an ad has actually been shown; if no ad network is ready, it stays true so a
    /// later event can try again.
    /// </summary>
    private bool once;
    
	public Terrain tr;
	public Texture2D[] SnowTextureForTerrain;
	public  Texture2D[] GrassTextureForTerrain;
	public GameObject Thundrsfx;
    private Animator CameraAnim;
    private GameObject[] DoorAnim;
    private GameObject[] Passengers;
    private GameObject[] InTrainPassengers;
    private int LevelToPlay;
    private int CameraView;
    private int OpenClose;





	// Use this for initialization
	void Awake ()
	{
        once = true;
		// Pause, level complete and game over set timeScale to 0 and the next scene can load
		// without resuming, so it must be restored here or every scaled WaitForSeconds would
		// stall.
		Time.timeScale = 1;
        LevelToPlay = GameManager.LevelToPlay;
        StartCoroutine("ActiveDoorbtn");
		StartCoroutine ("Anounce");
		if (PlayerPrefs.GetInt("mode")==1)
		{
		}

}

	/// <summary>
	/// After one second, plays one of the two announcement clips with equal chance through this
	/// object's AudioSource.
	/// </summary>
	IEnumerator Anounce()
	{

		yield return new WaitForSeconds(1);
		if (UnityEngine.Random.value>0.5f)
		{
			this.GetComponent<AudioSource>().PlayOneShot(Anouncement1);
		}
		else
		{
			this.GetComponent<AudioSource>().PlayOneShot(Anouncement2);
		}
	}

	/// <summary>
	/// Reveals the boarding button three seconds in, before the player can open the doors.
	/// </summary>
	IEnumerator ActiveDoorbtn()
	{

		yield return new WaitForSeconds(3f);
		PassengersLoadingBtn.SetActive(true);
        }
	// Use this for initialization
	void Start ()
	{
        // Must run before the tag lookups below, because FindGameObjectsWithTag returns only
        // active objects; LevelToPlay is 1-based, so level 1 uses Levels[0].
        Levels[LevelToPlay - 1].SetActive(true);
        DoorAnim = GameObject.FindGameObjectsWithTag("DoorAnim");
        Passengers = GameObject.FindGameObjectsWithTag("Passengers");
        // These are found while still active and cached, because once deactivated below they could
        // no longer be found by tag; TrainOnFinalStop reactivates them from this array.
        InTrainPassengers = GameObject.FindGameObjectsWithTag("InTrainPassengers");
        foreach(GameObject psngr in InTrainPassengers)
        {
            psngr.SetActive(false);
            psngr.GetComponent<InTrainPMoveForward>().enabled=false;
        }
        CameraAnim = GameObject.FindGameObjectWithTag("MainCamera").GetComponent<Animator>();
        if (GameManager.Instance.GetSound())
		{
			SoundButton.GetComponent<Image>().sprite = SoundOnSprite;
			AudioListener.pause = false;
		}
		else
		{
			SoundButton.GetComponent<Image>().sprite = SoundOffSprite;
			AudioListener.pause = true;
		}

		// Levels 1–5 get the sunny sky and grass, 6–10 rain with grass and the thunder loop, 11–15
		// snow; a number outside 1–15 matches no branch and leaves the scene settings unchanged.
		if (LevelToPlay<=5)
		{
			RenderSettings.skybox = ShinyskyBox;
			RenderSettings.ambientIntensity = 1;
			// Builds one splat prototype per texture, replacing all terrain layers with this set.
			SplatPrototype[] splatPrototypes=new SplatPrototype[GrassTextureForTerrain.Length];
			for (int i = 0; i < GrassTextureForTerrain.Length; i++) {
				splatPrototypes[i]=new SplatPrototype();
				splatPrototypes[i].texture=GrassTextureForTerrain[i];
			}
			
		tr.terrainData.splatPrototypes=splatPrototypes;
		// Thunder is only used by the rain coroutine, so the object is removed in non-rain levels.
		Destroy(Thundrsfx);
		}
		else if(LevelToPlay>5 && LevelToPlay <=10)
		{
			StartCoroutine("RainEnvirnmentSfx");
			RenderSettings.skybox = RainyskyBox;
			RenderSettings.ambientIntensity = 0.6f;	
			SplatPrototype[] splatPrototypes=new SplatPrototype[GrassTextureForTerrain.Length];
			for (int i = 0; i < GrassTextureForTerrain.Length; i++) {
				splatPrototypes[i]=new SplatPrototype();
				splatPrototypes[i].texture=GrassTextureForTerrain[i];
				}
			
		tr.terrainData.splatPrototypes=splatPrototypes;
		}
		else if(LevelToPlay>10 && LevelToPlay <=15)
		{
			RenderSettings.skybox = snowbox;
			RenderSettings.ambientIntensity = 1;
			SplatPrototype[] splatPrototypes=new SplatPrototype[SnowTextureForTerrain.Length];
			for (int i = 0; i < SnowTextureForTerrain.Length; i++) {
				splatPrototypes[i]=new SplatPrototype();
				splatPrototypes[i].texture=SnowTextureForTerrain[i];
				}
			
		tr.terrainData.splatPrototypes=splatPrototypes;
		Destroy(Thundrsfx);
		}


        StartCoroutine("InitBuildings");
    }

	/// <summary>
	/// Spawns the building prefab once, four seconds after Start.
	/// </summary>
	IEnumerator InitBuildings()
	{
		yield return new WaitForSeconds(4f);
		Instantiate(BuildingPrefab);
		
	}
	/// <summary>
	/// Loops until the component is destroyed, with a 16-second cycle: 8 s silence, thunder sound,
	/// then 3 s later a flicker of the directional light between 0.5, 1 and 0 over 5 s. Each cycle
	/// ends at intensity 0, so the scene stays dark until the next flicker starts.
	/// </summary>
	IEnumerator RainEnvirnmentSfx()
	{
		while (true)
		{
			yield return new WaitForSeconds(8);
			Thundrsfx.GetComponent<AudioSource>().Play();
			yield return new WaitForSeconds(3); 
			Directlght.intensity=0.5f;
			yield return new WaitForSeconds(0.5f); 
			Directlght.intensity=1;
			yield return new WaitForSeconds(0.5f); 
			Directlght.intensity=0.5f;
			yield return new WaitForSeconds(1); 
			Directlght.intensity=1;
			yield return new WaitForSeconds(0.5f);
			Directlght.intensity=0;
			yield return new WaitForSeconds(0.5f); 
			Directlght.intensity=1;
			yield return new WaitForSeconds(0.5f); 
			Directlght.intensity=0.5f;
			yield return new WaitForSeconds(0.5f); 
			Directlght.intensity=0;
			yield return new WaitForSeconds(0.5f);
			Directlght.intensity=1;
			yield return new WaitForSeconds(0.5f);
			Directlght.intensity=0;
		}
	}

	/// <summary>
	/// Zeroing timeScale also freezes every coroutine here, since they wait in scaled time.
	/// </summary>
	public void OnPause()
	{
		Time.timeScale = 0;
		PausePanel.SetActive(true);
		PlayModePanel.SetActive(false);

		if (once)
		{
			StartAppWrapper.showAd();
			once = false;
		}
	}

	public void OnResume()
	{
		Time.timeScale = 1;
		PausePanel.SetActive(false);
		PlayModePanel.SetActive(true);
	}

	/// <summary>
	/// Tries one network and falls back to the other if the first is not ready. Level 15 is the
	/// last, so it hides Next instead of unlocking level 16.
	/// </summary>
	public void OnLevelComplete()
	{
		admob.Admob.Instance().removeBanner("defaultBanner");
		if (once)
		{
			if (Advertisement.IsReady())
			{
				Advertisement.Show();
				once = false;
			} 
			else if (HZInterstitialAd.isAvailable())
			{
				HZInterstitialAd.show();
				once = false;
			}
		}
        Time.timeScale = 0;
		if (GameManager.LevelToPlay == 15)
		{
			NextButton.SetActive(false);
		}
		else
		{
			GameManager.Instance.UnlockLevel(GameManager.LevelToPlay + 1, true);
		}
		LevelCompletePanel.SetActive(true);
		PlayModePanel.SetActive(false);
		
		}

	public void OnGameOver()
	{
		admob.Admob.Instance().removeBanner("defaultBanner");
		// Once the level-complete panel is showing, a later game over is ignored.
		if (!LevelCompletePanel.activeInHierarchy)
		{
			if (once)
			{
				
				// Checks the two networks in the opposite order from OnLevelComplete.
				if (HZInterstitialAd.isAvailable())
				{
					HZInterstitialAd.show();
					once = false;
				} 
				else if (Advertisement.IsReady())
				{
					Advertisement.Show();
					once = false;
				}
			}
			Time.timeScale = 0;
			PlayModePanel.SetActive(false);
			GameOverPanel.SetActive(true);
		}
	}

	/// <summary>
	/// Reloads the play scene; LevelToPlay is untouched, so the same level restarts.
	/// </summary>
	public void OnRestart()
	{
		GameManager.FromNext = false;
		LoadingWaitPanel.SetActive(true);
		SceneManager.LoadSceneAsync("PlayM");
	}

	public void OnHome()
	{
		GameManager.FromNext = false;
		LoadingWaitPanel.SetActive(true);
		SceneManager.LoadSceneAsync("Loading");		
	}

	public void OnNext()
	{
		GameManager.FromNext = true;
		// The static level number is advanced before loading, so the next scene's Awake reads the
		// new level.
		GameManager.LevelToPlay++;
		LoadingWaitPanel.SetActive(true);
		SceneManager.LoadSceneAsync("Main");
	}

  /// <summary>
  /// CameraView starts at 0 and cycles through three states. Press 1: animated front camera. Press
  /// 2: orbit camera, with the animator switched to dashboard. Press 3: animated camera in
  /// dashboard. Press 4: front again, and the counter resets to 1, so press 5 returns to the orbit
  /// state.
  /// </summary>
  public void ChangeCamera()
    {
        CameraView++;
        if (CameraView==1)
        {
            GameObject.FindGameObjectWithTag("CameraOrbit").GetComponent<Camera>().enabled = false;
           
            CameraAnim.gameObject.GetComponent<Camera>().enabled = true;
            CameraAnim.SetBool("Frnt",true);
            
        }
        else if(CameraView==2)
        {
            GameObject.FindGameObjectWithTag("CameraOrbit").GetComponent<Camera>().enabled = true;
            CameraAnim.gameObject.GetComponent<Camera>().enabled = false;
            CameraAnim.SetBool("Frnt", false);
            CameraAnim.SetBool("DshBrd", true);
        }
        else if(CameraView==3)
        {
            GameObject.FindGameObjectWithTag("CameraOrbit").GetComponent<Camera>().enabled = false;
            CameraAnim.gameObject.GetComponent<Camera>().enabled = true;
        }
        else if(CameraView==4)
        {
            CameraAnim.SetBool("Frnt", true);
            CameraAnim.SetBool("DshBrd", false);
            CameraView = 1;
        }
    }
    /// <summary>
    /// Alternates on each press: 1 opens all doors and starts the passengers walking, 2 starts
    /// CloseDoor and resets the counter to 0. The door sound plays on every press.
    /// </summary>
    public void OpenAndCloseDoor()
    {
        DoorSfx.Play();
        OpenClose++;
        if (OpenClose==1)
        {
            Debug.Log("Open Door");
            foreach (GameObject dooranim in DoorAnim)
            {
                dooranim.GetComponent<Animator>().SetBool("Door", true);
            }
            foreach (GameObject psngr in Passengers)
            {
                psngr.GetComponent<Animator>().SetBool("Walk", true);
                psngr.GetComponent<PMoveForward>().enabled = true;
            }
            PassengersLoadingBtn.SetActive(false);
            
        }
        else if (OpenClose==2)
        {
            StartCoroutine("CloseDoor");
            OpenClose = 0;
        }
        Debug.Log(OpenClose);
    }


    /// <summary>
    /// Re-enables the door animators before opening because CloseDoor disables them. After 2 s the
    /// cached in-train passengers appear and walk; 3 s later the level completes.
    /// </summary>
    IEnumerator TrainOnFinalStop()
    {
        PlayModePanel.SetActive(false);
        TrainSpeedSlider.value = 0;
        GameObject.FindGameObjectWithTag("StopCamera").GetComponent<Camera>().enabled = true;
        GameObject.FindGameObjectWithTag("CameraOrbit").GetComponent<Camera>().enabled = false;
        GameObject.FindGameObjectWithTag("MainCamera").GetComponent<Camera>().enabled = false;
        
        foreach (GameObject dooranim in DoorAnim)
        {
            dooranim.GetComponent<Animator>().enabled = true;
            dooranim.GetComponent<Animator>().SetBool("Door", true);
        }
        yield return new WaitForSeconds(2f);
        foreach (GameObject psngr in InTrainPassengers)
        {
            psngr.SetActive(true);
            psngr.GetComponent<InTrainPMoveForward>().enabled = true;
        }
        yield return new WaitForSeconds(3f);
        
        OnLevelComplete();
    }
    
    /// <summary>
    /// Disables the door animators after 2 s to hold the closed pose. Shows the inside view for 3
    /// s, then returns to the main camera and play panel, removes the idle passengers, stops the
    /// announcement source and calls Player.SignalOnOff.
    /// </summary>
    IEnumerator CloseDoor()
    {
        Debug.Log("Close Door");
        foreach (GameObject dooranim in DoorAnim)
        {
            dooranim.GetComponent<Animator>().SetBool("Door", false);
        }
        PassengersLoadingBtn.SetActive(false);
        yield return new WaitForSeconds(2f);
       
        foreach (GameObject dooranim in DoorAnim)
        {
            dooranim.GetComponent<Animator>().enabled = false;
        }
        GameObject.FindGameObjectWithTag("InsideView").GetComponent<Camera>().enabled = true;
        GameObject.FindGameObjectWithTag("StopCamera").GetComponent<Camera>().enabled = false;
        yield return new WaitForSeconds(3f);
        GameObject.FindGameObjectWithTag("MainCamera").GetComponent<Camera>().enabled = true;
        GameObject.FindGameObjectWithTag("InsideView").GetComponent<Camera>().enabled = false;
        PlayModePanel.SetActive(true);
        foreach (GameObject idlepsngr in GameObject.FindGameObjectsWithTag("IdlePsngr"))
        {
            Destroy(idlepsngr);
        }

        this.GetComponent<AudioSource>().Stop();
        // Assumes a Player exists in the scene; FindObjectOfType returns null otherwise.
        Player player = (Player)FindObjectOfType(typeof(Player));
        player.SignalOnOff();
    }

    /// <summary>
    /// AudioListener.pause silences all scene audio. The setting is stored through GameManager, so
    /// Start can restore the same state on the next load.
    /// </summary>
    public void SoundOnOff()
	{
		if (GameManager.Instance.GetSound())
		{
			AudioListener.pause = true;
			SoundButton.GetComponent<Image>().sprite = SoundOffSprite;
			GameManager.Instance.SoundOnOrOff(false);
		}
		else
		{
			AudioListener.pause = false;
			SoundButton.GetComponent<Image>().sprite = SoundOnSprite;
			GameManager.Instance.SoundOnOrOff(true);
		}
	}

  

    public void OkGo()
    {
        OKGO.SetActive(false);
    }
}
