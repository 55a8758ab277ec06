/*
 * Reads touch and Escape input every frame, raycasts each new touch from the main camera, and acts
 * on the object hit by its layer or tag: pausing, resuming, loading scenes, restarting, toggling
 * sound or answering a rate prompt. Start must run before anything else because every other method
 * uses the scene objects it finds by name. promptPause and promptResume share the paused flag and
 * move the mission strip and pause menu with iTween. Pause sets Time.timeScale to 0, so every
 * tween that must play while paused sets ignoretimescale. clickOn is a coroutine, started once per
 * touch hit, so a branch can wait before it loads a scene or restarts.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class button : MonoBehaviour
{
    public bool backgroundOn;

    /// <summary>
    /// True between promptPause and promptResume. It picks which of the two the Escape key calls,
    /// and while it is true only a single-finger tap is handled.
    /// </summary>
    public bool paused;

    public GameSettings gSettings;

    public GameManager GM;

    public GameObject faixa;

    public Transform darkBScreen;

    public GameObject pauseMenu;

    /// <summary>
    /// Each hit/ray pair belongs to one touch index: hit2/ray2 to the second finger, hit3/ray3 to
    /// the third, and hit/ray to the first finger and the mouse click.
    /// </summary>
    public RaycastHit hit2;

    public Ray ray2;

    public RaycastHit hit3;

    public Ray ray3;

    public RaycastHit hit;

    public Ray ray;

    public virtual void Start()
    {
        // GameObject.Find returns only active objects, so each of these names must exist and be
        // active when Start runs; a missing one makes the chained .gameObject, .transform or
        // GetComponent throw.
        faixa = GameObject.Find("Faixa Missions").gameObject;
        backgroundOn = true;
        paused = false;
        gSettings = (GameSettings) GameObject.Find("GameSettings").GetComponent(typeof(GameSettings));
        GM = (GameManager) GameObject.Find("Manager").GetComponent(typeof(GameManager));
        darkBScreen = GameObject.Find("Dark Backscreen").transform;
        pauseMenu = GameObject.Find("Pause Menu").gameObject;
    }

    public virtual void Update()
    {
        checkTouch();
        // Escape toggles pause only while the GameManager allows pausing. It calls promptPause
        // when not paused and promptResume when paused.
        if (Input.GetKeyDown(KeyCode.Escape) && GM.pauseAllowed)
            if (!paused)
                promptPause();
            else
                promptResume();
    }

    public virtual void clickSound()
    {
        // Plays the scene's "Click" AudioSource only when sound is on. The source is looked up by
        // name on every call.
        if (gSettings.soundOn)
            ((AudioSource) GameObject.Find("Click").GetComponent(typeof(AudioSource))).Play();
    }

    public virtual void promptPause()
    {
        paused = true;
        // Sets the dark backscreen's x to 0 and keeps its y and z. promptResume sets x back to
        // -350.
        darkBScreen.position = new Vector3(0, darkBScreen.position.y, darkBScreen.position.z);
        ((Missions) faixa.GetComponent(typeof(Missions))).checkCurrentMission();
        // GetInt returns 0 when no "Best" score has been saved yet, so the pause screen then shows
        // 0.
        var best = PlayerPrefs.GetInt("Best");
        var faixaArgs =  new Hashtable();
        faixaArgs.Add("y", -114);
        faixaArgs.Add("time", 0.7f);
        faixaArgs.Add("easetype", "easeOutBack");
        // Needed because Time.timeScale is set to 0 at the end of this method. Without it the
        // strip would stop moving as soon as the pause took effect.
        faixaArgs.Add("ignoretimescale", true);
        iTween.MoveTo(faixa, faixaArgs);
        ((TextMesh) GameObject.Find("bestscorepause").GetComponent(typeof(TextMesh))).text = best.ToString();
        var menuArgs =  new Hashtable();
        menuArgs.Add("y", 35);
        menuArgs.Add("time", 0.7f);
        menuArgs.Add("easetype", "easeOutBack");
        menuArgs.Add("ignoretimescale", true);
        iTween.MoveTo(pauseMenu, menuArgs);
        ((AudioSource) GameObject.Find("GameMusic").GetComponent(typeof(AudioSource))).Pause();
        // Done last, after both tweens are started. From here on, anything that runs in scaled
        // time, such as WaitForSeconds, makes no progress until something sets the scale back
        // above 0.
        Time.timeScale = 0;
    }

    public virtual void promptResume()
    {
        paused = false;
        // This method never sets Time.timeScale back itself. The strip's tween below names
        // ResumeTime as its completion message, so the game stays frozen until that tween ends,
        // about 0.5 s later.
        darkBScreen.position = new Vector3(-350, darkBScreen.position.y, darkBScreen.position.z);
        var faixaArgs =  new Hashtable();
        faixaArgs.Add("y", -204);
        faixaArgs.Add("time", 0.5f);
        faixaArgs.Add("easetype", "easeInBack");
        faixaArgs.Add("ignoretimescale", true);
        // iTween sends this message to the tweened object, faixa, when the move finishes.
        faixaArgs.Add("onComplete", "ResumeTime");
        iTween.MoveTo(faixa, faixaArgs);
        var menuArgs =  new Hashtable();
        menuArgs.Add("y", 320);
        menuArgs.Add("time", 0.5f);
        menuArgs.Add("easetype", "easeInBack");
        menuArgs.Add("ignoretimescale", true);
        iTween.MoveTo(pauseMenu, menuArgs);
    }

    /// <summary>
    /// Layer 10 is checked before any tag, so an object on that layer gets "hit" whatever its tag
    /// is. Otherwise the first matching tag wins. A hit with no listed tag and not on layer 10 does
    /// nothing.
    /// </summary>
    public virtual IEnumerator clickOn(RaycastHit hitTarget)
    {
        if (hitTarget.transform.gameObject.layer == 10)
            hitTarget.transform.gameObject.SendMessage("hit");
        else if (hitTarget.transform.CompareTag("pause"))
        {
            clickSound();
            var punchArgs =  new Hashtable();
            punchArgs.Add("x", 5);
            punchArgs.Add("y", 5);
            punchArgs.Add("time", 0.5f);
            punchArgs.Add("easetype", "spring");
            punchArgs.Add("ignoretimescale", true);
            iTween.PunchScale(hitTarget.transform.gameObject, punchArgs);
            promptPause();
        }
        else if (hitTarget.transform.CompareTag("menu"))
        {
            clickSound();
            var punchArgs =  new Hashtable();
            punchArgs.Add("x", 10);
            punchArgs.Add("y", 10);
            punchArgs.Add("time", 0.5f);
            punchArgs.Add("easetype", "spring");
            punchArgs.Add("ignoretimescale", true);
            iTween.PunchScale(hitTarget.transform.gameObject, punchArgs);
            // The 0.2 s wait is the last step of this branch, so nothing here depends on it
            // finishing.
            Application.LoadLevel(1);
            yield return new WaitForSeconds(0.2f);
        }
        else if (hitTarget.transform.CompareTag("resume"))
        {
            clickSound();
            var punchArgs =  new Hashtable();
            punchArgs.Add("x", 5);
            punchArgs.Add("y", 5);
            punchArgs.Add("time", 0.5f);
            punchArgs.Add("easetype", "spring");
            punchArgs.Add("ignoretimescale", true);
            iTween.PunchScale(hitTarget.transform.gameObject, punchArgs);
            promptResume();
        }
        else if (hitTarget.transform.CompareTag("gomenu"))
        {
            // GetInt returns 0 when the "NoAds" key was never saved, so the full ad also shows in
            // that case.
            if (PlayerPrefs.GetInt("NoAds") == 0)
                GameObject.Find("AdFull").SendMessage("showFullAd");
            clickSound();
            var punchArgs =  new Hashtable();
            punchArgs.Add("x", 0.25f);
            punchArgs.Add("y", 0.25f);
            punchArgs.Add("time", 0.5f);
            punchArgs.Add("easetype", "spring");
            punchArgs.Add("ignoretimescale", true);
            iTween.PunchScale(hitTarget.transform.gameObject, punchArgs);
            // Resetting the scale before the wait matters. WaitForSeconds counts scaled time, so
            // at the paused scale of 0 the 0.2 s would never pass and the scene would never load.
            Time.timeScale = 1;
            yield return new WaitForSeconds(0.2f);
            GameObject.Find("Music").SendMessage("stop", SendMessageOptions.DontRequireReceiver);
            // Saved before scene index 3 loads, so any code in that scene can read the value back
            // from PlayerPrefs.
            PlayerPrefs.SetInt("levelToLoad", 1);
            Application.LoadLevel(3);
        }
        else if (hitTarget.transform.CompareTag("restart"))
        {
            // This tween has no ignoretimescale, so the GameOver panel only moves up to y 320
            // while Time.timeScale is above 0.
            var gameOverArgs =  new Hashtable();
            gameOverArgs.Add("y", 320);
            gameOverArgs.Add("time", 0.7f);
            gameOverArgs.Add("easetype", "easeInBack");
            iTween.MoveTo(GameObject.Find("GameOver").gameObject, gameOverArgs);
            clickSound();
            var punchArgs =  new Hashtable();
            punchArgs.Add("x", 0.25f);
            punchArgs.Add("y", 0.25f);
            punchArgs.Add("time", 0.5f);
            punchArgs.Add("easetype", "spring");
            punchArgs.Add("ignoretimescale", true);
            iTween.PunchScale(hitTarget.transform.gameObject, punchArgs);
            // Up to mission 35 a restart gives a new challenge through Missions. From 36 on, once
            // every challenge is done, it waits 2 s of scaled time and then runs GM.restart.
            if (PlayerPrefs.GetInt("currentMission") < 36)
                ((Missions) faixa.GetComponent(typeof(Missions))).newChallenge();
            else
            {
                // The 2 s count in scaled time, so they pass only while Time.timeScale is above 0.
                // GM.restart is itself a coroutine, so it is started rather than called.
                yield return new WaitForSeconds(2);
                StartCoroutine(GM.restart());
            }
        }
        else if (hitTarget.transform.CompareTag("tutorial"))
        {
            // Sets the time scale to 1 and moves the tutorial strip to x 600, keeping its y and z.
            Time.timeScale = 1;
            clickSound();
            GameObject.Find("Faixa Tutorial").transform.position =
                new Vector3(
                    600,
                    GameObject.Find("Faixa Tutorial").transform.position.y,
                    GameObject.Find("Faixa Tutorial").transform.position.z);
        }
        else if (hitTarget.transform.CompareTag("sound"))
        {
            clickSound();
            var punchArgs =  new Hashtable();
            punchArgs.Add("x", 0.25f);
            punchArgs.Add("y", 0.25f);
            punchArgs.Add("time", 0.5f);
            punchArgs.Add("easetype", "spring");
            punchArgs.Add("ignoretimescale", true);
            iTween.PunchScale(hitTarget.transform.gameObject, punchArgs);
            // The icon and setting flip from the current state. With sound on, the button shows
            // its secondary texture and game sound is turned off. With sound off, it shows the
            // default texture and sound is turned back on.
            if (gSettings.soundOn)
            {
                ((ChangeTexture) hitTarget.transform.gameObject.GetComponent(typeof(ChangeTexture))).setSecondary();
                gSettings.turnOffSoundGame();
            }
            else
            {
                ((ChangeTexture) hitTarget.transform.gameObject.GetComponent(typeof(ChangeTexture))).setDefault();
                gSettings.turnOnSoundGame();
            }
        }
        else if (hitTarget.transform.CompareTag("rate"))
        {
            // Sends "rate" to DataSender and "Rate" to the Rate object, then moves the Rate object
            // to y 800. Setting AppReviewed to 1 marks the prompt as answered.
            GameObject.Find("DataSender").SendMessage("rate");
            clickSound();
            GameObject.Find("Rate").gameObject.SendMessage("Rate");
            GameObject.Find("Rate").transform.position =
                new Vector3(
                    GameObject.Find("Rate").transform.position.x,
                    800,
                    GameObject.Find("Rate").transform.position.z);
            PlayerPrefs.SetInt("AppReviewed", 1);
        }
        else if (hitTarget.transform.CompareTag("later"))
        {
            // Sends "later" to DataSender and moves the Rate object to y 815. Unlike "rate", it
            // does not set AppReviewed.
            GameObject.Find("DataSender").SendMessage("later");
            clickSound();
            GameObject.Find("Rate").gameObject.transform.position =
                new Vector3(
                    GameObject.Find("Rate").gameObject.transform.position.x,
                    815,
                    GameObject.Find("Rate").gameObject.transform.position.z);
        }
    }

    /// <summary>
    /// Each check looks only at the newest finger, the one whose index is touchCount minus 1. For
    /// example, with one finger held and a second one starting, touchCount is 2 and touch 1 is
    /// raycast. If two fingers begin in the same frame, only touch 1 is handled. The second and
    /// third finger are ignored while paused, and a fourth finger is never checked.
    /// </summary>
    public virtual void checkTouch()
    {
        if (Input.touchCount > 0)
        {
            if (Input.touchCount == 1 && Input.GetTouch(0).phase == TouchPhase.Began)
            {
                ray = Camera.main.ScreenPointToRay(Input.GetTouch(0).position);
                // The hit is handed to clickOn through StartCoroutine, so branches that wait keep
                // running over later frames while input checks go on.
                if (Physics.Raycast(ray, out hit))
                    StartCoroutine(clickOn(hit));
            }

            if (Input.touchCount == 2 && paused == false && Input.GetTouch(1).phase == TouchPhase.Began)
            {
                ray2 = Camera.main.ScreenPointToRay(Input.GetTouch(1).position);
                if (Physics.Raycast(ray2, out hit2))
                    StartCoroutine(clickOn(hit2));
            }

            if (Input.touchCount == 3 && paused == false && Input.GetTouch(2).phase == TouchPhase.Began)
            {
                ray3 = Camera.main.ScreenPointToRay(Input.GetTouch(2).position);
                if (Physics.Raycast(ray3, out hit3))
                    StartCoroutine(clickOn(hit3));
            }
        }
    }

    /// <summary>
    /// Repeats the dispatch in clickOn for a left mouse press. It writes the shared ray and hit
    /// fields instead of taking the hit as an argument. A change to one branch has to be made in
    /// both methods to keep them the same.
    /// </summary>
    public virtual IEnumerator checkClick()
    {
        if (Input.GetMouseButtonDown(0))
        {
            ray = Camera.main.ScreenPointToRay(Input.mousePosition);
            if (Physics.Raycast(ray, out hit))
            {
                if (hit.transform.gameObject.layer == 10)
                    hit.transform.gameObject.SendMessage("hit");
                else if (hit.transform.CompareTag("pause"))
                {
                    clickSound();
                    var punchArgs =  new Hashtable();
                    punchArgs.Add("x", 5);
                    punchArgs.Add("y", 5);
                    punchArgs.Add("time", 0.5f);
                    punchArgs.Add("easetype", "spring");
                    punchArgs.Add("ignoretimescale", true);
                    iTween.PunchScale(hit.transform.gameObject, punchArgs);
                    promptPause();
                }
                else if (hit.transform.CompareTag("menu"))
                {
                    clickSound();
                    var punchArgs =  new Hashtable();
                    punchArgs.Add("x", 10);
                    punchArgs.Add("y", 10);
                    punchArgs.Add("time", 0.5f);
                    punchArgs.Add("easetype", "spring");
                    punchArgs.Add("ignoretimescale", true);
                    iTween.PunchScale(hit.transform.gameObject, punchArgs);
                    Application.LoadLevel(1);
                    // Like its touch twin, this wait comes after the scene load is requested and
                    // is the last step of the branch.
                    yield return new WaitForSeconds(0.2f);
                }
                else if (hit.transform.CompareTag("resume"))
                {
                    clickSound();
                    var punchArgs =  new Hashtable();
                    punchArgs.Add("x", 5);
                    punchArgs.Add("y", 5);
                    punchArgs.Add("time", 0.5f);
                    punchArgs.Add("easetype", "spring");
                    punchArgs.Add("ignoretimescale", true);
                    iTween.PunchScale(hit.transform.gameObject, punchArgs);
                    promptResume();
                }
                else if (hit.transform.CompareTag("gomenu"))
                {
                    if (PlayerPrefs.GetInt("NoAds") == 0)
                        GameObject.Find("AdFull").SendMessage("showFullAd");
                    clickSound();
                    var punchArgs =  new Hashtable();
                    punchArgs.Add("x", 0.25f);
                    punchArgs.Add("y", 0.25f);
                    punchArgs.Add("time", 0.5f);
                    punchArgs.Add("easetype", "spring");
                    punchArgs.Add("ignoretimescale", true);
                    iTween.PunchScale(hit.transform.gameObject, punchArgs);
                    // Resets the time scale before the wait for the same reason as in clickOn. At
                    // a scale of 0 the 0.2 s wait would never end.
                    Time.timeScale = 1;
                    yield return new WaitForSeconds(0.2f);
                    GameObject.Find("Music").SendMessage("stop", SendMessageOptions.DontRequireReceiver);
                    PlayerPrefs.SetInt("levelToLoad", 1);
                    Application.LoadLevel(3);
                }
                else if (hit.transform.CompareTag("restart"))
                {
                    var gameOverArgs =  new Hashtable();
                    gameOverArgs.Add("y", 320);
                    gameOverArgs.Add("time", 0.7f);
                    gameOverArgs.Add("easetype", "easeInBack");
                    iTween.MoveTo(GameObject.Find("GameOver").gameObject, gameOverArgs);
                    clickSound();
                    var punchArgs =  new Hashtable();
                    punchArgs.Add("x", 0.25f);
                    punchArgs.Add("y", 0.25f);
                    punchArgs.Add("time", 0.5f);
                    punchArgs.Add("easetype", "spring");
                    punchArgs.Add("ignoretimescale", true);
                    iTween.PunchScale(hit.transform.gameObject, punchArgs);
                    // Same rule as the touch path: below mission 36 a new challenge starts through
                    // Missions. Otherwise, after 2 s of scaled time, GM.restart runs.
                    if (PlayerPrefs.GetInt("currentMission") < 36)
                        ((Missions) faixa.GetComponent(typeof(Missions))).newChallenge();
                    else
                    {
                        yield return new WaitForSeconds(2);
                        StartCoroutine(GM.restart());
                    }
                }
                else if (hit.transform.CompareTag("tutorial"))
                {
                    Time.timeScale = 1;
                    clickSound();
                    GameObject.Find("Faixa Tutorial").transform.position =
                        new Vector3(
                            600,
                            GameObject.Find("Faixa Tutorial").transform.position.y,
                            GameObject.Find("Faixa Tutorial").transform.position.z);
                }
                else if (hit.transform.CompareTag("sound"))
                {
                    clickSound();
                    var punchArgs =  new Hashtable();
                    punchArgs.Add("x", 0.25f);
                    punchArgs.Add("y", 0.25f);
                    punchArgs.Add("time", 0.5f);
                    punchArgs.Add("easetype", "spring");
                    punchArgs.Add("ignoretimescale", true);
                    iTween.PunchScale(hit.transform.gameObject, punchArgs);
                    // As in clickOn, the texture and sound setting flip from the current value of
                    // soundOn.
                    if (gSettings.soundOn)
                    {
                        ((ChangeTexture) hit.transform.gameObject.GetComponent(typeof(ChangeTexture))).setSecondary();
                        gSettings.turnOffSoundGame();
                    }
                    else
                    {
                        ((ChangeTexture) hit.transform.gameObject.GetComponent(typeof(ChangeTexture))).setDefault();
                        gSettings.turnOnSoundGame();
                    }
                }
                else if (hit.transform.CompareTag("rate"))
                {
                    GameObject.Find("DataSender").SendMessage("rate");
                    clickSound();
                    GameObject.Find("Rate").gameObject.SendMessage("Rate");
                    GameObject.Find("Rate").transform.position =
                        new Vector3(
                            GameObject.Find("Rate").transform.position.x,
                            800,
                            GameObject.Find("Rate").transform.position.z);
                    // As in clickOn, the rate answer sets AppReviewed to 1. The "later" branch
                    // below leaves it unchanged and moves the Rate object to y 815.
                    PlayerPrefs.SetInt("AppReviewed", 1);
                }
                else if (hit.transform.CompareTag("later"))
                {
                    GameObject.Find("DataSender").SendMessage("later");
                    clickSound();
                    GameObject.Find("Rate").gameObject.transform.position =
                        new Vector3(
                            GameObject.Find("Rate").gameObject.transform.position.x,
                            815,
                            GameObject.Find("Rate").gameObject.transform.position.z);
                }
            }
        }
    }

    public virtual void Main()
    {
    }
}
