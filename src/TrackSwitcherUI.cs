/*
 * Resumes play after track switching by showing PlayModePanel and hiding this Canvas and the
 * TrackSwitcherCamera that Player enabled.
 */
using UnityEngine;

public class TrackSwitcherUI : MonoBehaviour {

    public GameObject PlayModePanel;

    public void OkGoodToGo()
    {
        // run game and close canvas
        PlayModePanel.SetActive(true);
        GetComponent<Canvas>().enabled = false;
        GameObject.FindGameObjectWithTag("TrackSwitcherCamera").GetComponent<Camera>().enabled = false;
    }
}
