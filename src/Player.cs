/*
 * Runs the trackside logic of a train scene: it gathers signal objects by tag at start, animates
 * their lights with coroutines, and reacts to the trigger colliders the train enters. The red,
 * yellow and green timing in SignalSystem, and SignalOnOff, switch the lights and the SignalBreak
 * colliders that end the game on contact. Trigger handlers send their results to the PlayUI found
 * in Start, where they show warnings, end the game, or open the track switcher canvas that
 * TrackSwitcherUI later closes. Coroutines are started by name, so renaming them breaks those
 * calls without a compile error.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;
using GooglePlayGames;

public class Player : MonoBehaviour {

    /// <summary>
    /// Found once in Start, and every trigger handler and message coroutine assumes the scene has a
    /// PlayUI.
    /// </summary>
    PlayUI playui;

    /// <summary>
    /// Filled once in Start by tag, so tagged objects created later are left out. Every object
    /// tagged Red, Yellow, Green or SignalBlinking needs a Light, and every SignalBreak object
    /// needs a BoxCollider, or the loops throw.
    /// </summary>
    GameObject[] RedSignal, YellowSignal, GreenSignal, SignalBreakCol, SignalBlinkingObj;
    public GameObject CrossTrain1;

    /// <summary>
    /// Counts OnTriggerStay calls inside FinalStop triggers; it is never reset, so the count
    /// carries over between FinalStop volumes.
    /// </summary>
    int finalstopstay;

    // Use this for initialization
    void Start () {
        // WaitForSeconds uses scaled time, so a time scale left at 0 would freeze every coroutine
        // below.
        Time.timeScale = 1;
        playui = (PlayUI)FindObjectOfType(typeof(PlayUI));

        RedSignal = GameObject.FindGameObjectsWithTag("Red");
        YellowSignal = GameObject.FindGameObjectsWithTag("Yellow");
        GreenSignal = GameObject.FindGameObjectsWithTag("Green");
        SignalBreakCol = GameObject.FindGameObjectsWithTag("SignalBreak");
        SignalBlinkingObj = GameObject.FindGameObjectsWithTag("SignalBlinking");


        // Red on with yellow and green off, as in SignalSystem's red phase, but the break
        // colliders keep whatever state the scene gave them.
        foreach (GameObject redsignal in RedSignal)
        {
            redsignal.GetComponent<Light>().enabled = true;
        }
        foreach (GameObject yellowsignal in YellowSignal)
        {
            yellowsignal.GetComponent<Light>().enabled = false;
        }
        foreach (GameObject greensignal in GreenSignal)
        {
            greensignal.GetComponent<Light>().enabled = false;
        }
        StartCoroutine("SignalBlink");
    }

    /// <summary>
    /// Loops through a 21-second cycle: 10 s red with the break colliders armed, 1 s yellow with
    /// the colliders off and the Rood barrier animated On, then 10 s green, after which the barrier
    /// is set Off and red begins again.
    /// </summary>
    IEnumerator SignalSystem()
    {
        while (true)
        {
            //Red light for 10 sec
            foreach (GameObject redsignal in RedSignal)
            {
                redsignal.GetComponent<Light>().enabled = true;
            }
            foreach (GameObject yellowsignal in YellowSignal)
            {
                yellowsignal.GetComponent<Light>().enabled = false;
            }
            foreach (GameObject greensignal in GreenSignal)
            {
                greensignal.GetComponent<Light>().enabled = false;
            }
            foreach(GameObject signalbreak in SignalBreakCol)
            {
                signalbreak.GetComponent<BoxCollider>().enabled = true;
            }
            yield return new WaitForSeconds(10);

            //Yellow light for 1 sec
            foreach (GameObject redsignal in RedSignal)
            {
                redsignal.GetComponent<Light>().enabled = false;
            }
            foreach (GameObject yellowsignal in YellowSignal)
            {
                yellowsignal.GetComponent<Light>().enabled = true;
            }
            foreach (GameObject greensignal in GreenSignal)
            {
                greensignal.GetComponent<Light>().enabled = false;
            }
            foreach (GameObject signalbreak in SignalBreakCol)
            {
                signalbreak.GetComponent<BoxCollider>().enabled = false;
                // Only the object named exactly Rood must have an Animator; the other SignalBreak
                // objects only have their collider toggled.
                if (signalbreak.gameObject.name.Equals("Rood"))
                {
                    signalbreak.GetComponent<Animator>().SetBool("On", true);
                    signalbreak.GetComponent<Animator>().SetBool("Off", false);
                }
            }
            yield return new WaitForSeconds(1);

            foreach (GameObject redsignal in RedSignal)
            {
                redsignal.GetComponent<Light>().enabled = false;
            }
            foreach (GameObject yellowsignal in YellowSignal)
            {
                yellowsignal.GetComponent<Light>().enabled = false;
            }
            foreach (GameObject greensignal in GreenSignal)
            {
                greensignal.GetComponent<Light>().enabled = true;
            }
            //Green light for another 10 sec
            yield return new WaitForSeconds(10);
            // Runs at the end of green, so the colliders stay off until the next red pass turns
            // them on again.
            foreach (GameObject signalbreak in SignalBreakCol)
            {
                signalbreak.GetComponent<BoxCollider>().enabled = false;
                if (signalbreak.gameObject.name.Equals("Rood"))
                {
                    signalbreak.GetComponent<Animator>().SetBool("On", false);
                    signalbreak.GetComponent<Animator>().SetBool("Off", true);
                }
            }
        }
    }

    /// <summary>
    /// Blinks every SignalBlinking light on a 2-second period, 1 s on and then 1 s off, for as long
    /// as this component runs.
    /// </summary>
    IEnumerator SignalBlink()
    {
        while(true)
        {
            foreach (GameObject blinkingSignal in SignalBlinkingObj)
            {
                blinkingSignal.GetComponent<Light>().enabled = true;
            }
            yield return new WaitForSeconds(1);
            foreach (GameObject blinkingSignal in SignalBlinkingObj)
            {
                blinkingSignal.GetComponent<Light>().enabled = false;
            }
            yield return new WaitForSeconds(1);
        }
    }

    /// <summary>
    /// Each hazard is handled once, because its BoxCollider is disabled before acting. The branches
    /// test the tag, but the game-over text for SignalBreak and Finish is picked by object name, so
    /// an object with another name ends the game with whatever text was already there.
    /// </summary>
    void OnTriggerEnter(Collider other)
    {

        if (other.gameObject.CompareTag("SignalBreak") || other.gameObject.CompareTag("Finish"))
        {
            other.GetComponent<BoxCollider>().enabled = false;
            if(other.gameObject.name.Equals("SignalBreak"))
                playui.GameOverMessage.text = "Signal Break Voilation";
            if (other.gameObject.name.Equals("Finish"))
                playui.GameOverMessage.text = "Trains Accident";
            playui.OnGameOver();
        }
        //Warning on signal Ahead
        else if (other.gameObject.CompareTag("SignalAhead"))
        {
            other.GetComponent<BoxCollider>().enabled = false;

            StartCoroutine("SignalMessage", "Traffic Signal Ahead");
        }
        else if (other.gameObject.CompareTag("Cross"))
        {
            other.GetComponent<BoxCollider>().enabled = false;
            StartCoroutine("SignalMessage", "Stop On Signal Train Is Coming");
            CrossTrain1.SetActive(true);
        }
        else if (other.gameObject.CompareTag("JoinTrack"))
        {
            other.GetComponent<BoxCollider>().enabled = false;
            // pause game and open canvas
            Debug.Log("On Track Switcher Canvas");
            // TrackSwitcherUI.OkGoodToGo later restores the panel and hides the canvas and camera,
            // but the speed slider stays at 0.
            playui.PlayModePanel.SetActive(false);
            playui.TrainSpeedSlider.value = 0;
            GameObject.FindGameObjectWithTag("TrackSwitcherCanvas").GetComponent<Canvas>().enabled = true;
            GameObject.FindGameObjectWithTag("TrackSwitcherCamera").GetComponent<Camera>().enabled = true;
            StartCoroutine("InstructionsBlinking");
        }
        else if (other.gameObject.CompareTag("GameOver"))
        {
            other.GetComponent<BoxCollider>().enabled = false;
            playui.GameOverMessage.text = "Watch Out";
            playui.OnGameOver();
        }
    }

    /// <summary>
    /// Called every physics step during overlap; on the 21st call the count passes 20, the collider
    /// is disabled to stop further calls, and PlayUI starts TrainOnFinalStop by name. With Unity's
    /// default 0.02 s fixed step, that is about 0.42 s of overlap.
    /// </summary>
    void OnTriggerStay(Collider other)
    {
        //First Platform Will stop
        if (other.gameObject.CompareTag("FinalStop")) 
        {
            finalstopstay++;
            if(finalstopstay > 20)
            {
                other.GetComponent<BoxCollider>().enabled = false;
                playui.StartCoroutine("TrainOnFinalStop");
            }
        }
    }

    /// <summary>
    /// Flashes the Ins-tagged text three times, shown for 1 s and then hidden for 0.5 s each time,
    /// and leaves it visible after 4.5 s.
    /// </summary>
    IEnumerator InstructionsBlinking()
    {
        Text instructionsText = GameObject.FindGameObjectWithTag("Ins").GetComponent<Text>();
        yield return new WaitForSeconds(1);
        instructionsText.enabled = false;

        yield return new WaitForSeconds(0.5f);
        instructionsText.enabled = true;

        yield return new WaitForSeconds(1);
        instructionsText.enabled = false;

        yield return new WaitForSeconds(0.5f);
        instructionsText.enabled = true;

        yield return new WaitForSeconds(1);
        instructionsText.enabled = false;

        yield return new WaitForSeconds(0.5f);
        instructionsText.enabled = true;

    }

    /// <summary>
    /// Overlapping calls replace the text, and an earlier call's hide still fires after its own 4
    /// s, which cuts the newer message short.
    /// </summary>
    IEnumerator SignalMessage(string message)
    {
        playui.SignalWarning.text = message;
        playui.SignalWarning.enabled = true;
        yield return new WaitForSeconds(4);
        playui.SignalWarning.enabled = false;
    }

    /// <summary>
    /// Opens the signal at once, like SignalSystem's yellow step, but turns green on and leaves the
    /// yellow lights as they are.
    /// </summary>
    public void SignalOnOff()
    {
        foreach (GameObject redsignal in RedSignal)
        {
            redsignal.GetComponent<Light>().enabled = false;
        }
        foreach (GameObject greensignal in GreenSignal)
        {
            greensignal.GetComponent<Light>().enabled = true;
        }
        foreach (GameObject signalbreak in SignalBreakCol)
        {
            signalbreak.GetComponent<BoxCollider>().enabled = false;
            if (signalbreak.gameObject.name.Equals("Rood"))
            {
                signalbreak.GetComponent<Animator>().SetBool("On", true);
                signalbreak.GetComponent<Animator>().SetBool("Off", false);
            }
        }
    }
}
