using UnityEngine;
using System.Collections;

public class loadingToMainMenu : MonoBehaviour {

	// Use this for initialization
    void Start()
    {
        StartCoroutine(mainMenu());
    }
	
	// Update is called once per frame
	void Update () {
	
	}

    /// <summary>
    /// Waits 2 s, requests the interstitial, then loads scene index 1 seven seconds after start.
    /// </summary>
    IEnumerator mainMenu()
    {
        yield return new WaitForSeconds(2);
        admob.Admob.Instance().showInterstitial();
        yield return new WaitForSeconds(5);
        Application.LoadLevel(1);
    }
}
