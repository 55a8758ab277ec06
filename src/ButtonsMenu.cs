/*
 * Drives a menu laid out as regions of one scene. Clicks on tagged colliders slide the main camera
 * between positions with iTween, toggle sound, start a level or hide a banner. Start must run
 * first, because it finds by name every scene object the click handlers use. Update starts
 * checkClick every frame. Before most camera moves, getIndex stores the camera's current position
 * in indexMenu, and Escape slides the camera back to that stored spot.
 */
using UnityEngine;
using System.Collections;
using Boo.Lang;

[System.Serializable]
public class ButtonsMenu : MonoBehaviour
{
    public Animator playAnim;
    public Drag drag;
    public Transform cells;
    public GameSettings gSettings;
    /// <summary>
    /// Camera x and y saved by getIndex, used as the target of the next Escape. Start sets it to
    /// (0, 0), and so does every Escape that does not quit.
    /// </summary>
    public Vector2 indexMenu;



    public virtual void Start()
    {
        // Each lookup assumes an object with that exact name exists. GameObject.Find returns null
        // otherwise, and the GetComponent call chained on it then fails.
        drag = (Drag)GameObject.Find("Swipe Challenges").GetComponent(typeof(Drag));
        playAnim = (Animator)GameObject.Find("Text Play Anim").GetComponent(typeof(Animator));
        cells = GameObject.Find("Cells").transform;
        gSettings = (GameSettings)GameObject.Find("GameSettings").GetComponent(typeof(GameSettings));

        gSettings.shouldShowAd();

        indexMenu.x = 0;
        indexMenu.y = 0;
    }





    public virtual void Update()
    {
        // A new coroutine starts every frame, but it does nothing unless the left button went down
        // this frame, so most finish at once. Running the handler as a coroutine lets the play
        // branch wait without stalling Update.
        StartCoroutine(checkClick());

        // Back quits only when the camera sits exactly at (0, 0); anywhere else it slides to the
        // position saved by the last getIndex call, and home becomes the next Back's target.
        if (Input.GetKeyDown(KeyCode.Escape))
        {

            // The comparison is exact, so a camera still mid-tween, or resting slightly off zero,
            // does not count as home.
            if (Camera.main.gameObject.transform.position.x == 0)
            {
                if (Camera.main.gameObject.transform.position.y == 0)
                {
                    Application.Quit();
                    return;
                }
            }


            // Example: at x = 200, achievements saves (200, 0) and moves to x = 400. Escape slides
            // back to (200, 0) and resets the target, the next Escape goes to (0, 0), and a third
            // Escape quits.
            iTween.MoveTo(Camera.main.gameObject, new Hash {
                {
                    "x",
                    indexMenu.x
                }, {
                    "y",
                    indexMenu.y
                }, {
                    "easetype",
                    "linear"
                }, {
                    "time",
                    0.4f
                }
            });
            indexMenu.x = 0;
            indexMenu.y = 0;
        }
    }
    
    
    
    /// <summary>
    /// Finds the object named Click on every call and plays its AudioSource only while
    /// gSettings.soundOn is true.
    /// </summary>
    public virtual void clickSound()
    {
        if (gSettings.soundOn)
        {
            ((AudioSource)GameObject.Find("Click").GetComponent(typeof(AudioSource))).Play();
        }
    }
    
    /// <summary>
    /// Captures the camera's x and y at the moment of the click, before the new tween starts. If an
    /// earlier move is still running, this is an in-between point rather than a resting position.
    /// </summary>
    public virtual void getIndex()
    {
        indexMenu.x = Camera.main.transform.position.x;
        indexMenu.y = Camera.main.transform.position.y;
    }
    
    /// <summary>
    /// Casts a ray from the mouse position on the frame the left button goes down and acts on the
    /// tag of the collider hit. Tags are tested in order, so at most one branch runs. Moves that
    /// name only x or only y leave the other axis where it is.
    /// </summary>
    public virtual IEnumerator checkClick()
    {
        
        
        
        // Initialised only for the out parameter; Physics.Raycast fills it when something is hit.
        RaycastHit hit = new RaycastHit();
        
        if (Input.GetMouseButtonDown(0))
        {
            Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
            if (Physics.Raycast(ray, out hit))
            {
                if (hit.transform.tag == "play")
                {
                    
                    // The 0.75 s wait lets the animation and the click sound play before the scene
                    // changes. Afterwards, 2 is stored under levelToLoad in PlayerPrefs and build
                    // index 3 is loaded.
                    playAnim.SetInteger("anim", 1);
                    clickSound();
                    yield return new WaitForSeconds(0.75f);
                    
                    PlayerPrefs.SetInt("levelToLoad", 2);
                    Application.LoadLevel(3);
                }
                else if (hit.transform.tag == "options")
                {
                    
                    getIndex();
                    
                    // SendMessage calls a method named options on DataSender's components; with
                    // default options Unity logs an error if none has one.
                    GameObject.Find("DataSender").SendMessage("options");
                    clickSound();
                    
                    iTween.MoveTo(Camera.main.gameObject, new Hash {
                        {
                            "x",
                            200
                        }, {
                            "easetype",
                            "linear"
                        }, {
                            "time",
                            0.4f
                        }
                    });
                }
                else if (hit.transform.tag == "backmain")
                {
                    getIndex();
                    clickSound();
                    
                    
                    iTween.MoveTo(Camera.main.gameObject, new Hash {
                        {
                            "x",
                            0
                        }, {
                            "easetype",
                            "linear"
                        }, {
                            "time",
                            0.4f
                        }
                    });
                }
                else if (hit.transform.tag == "back2")
                {
                    getIndex();
                    // Swipe input on the Drag component is turned off here and turned back on only
                    // by the achievements branch.
                    drag.swipeAllowed = false;
                    clickSound();
                    
                    iTween.MoveTo(Camera.main.gameObject, new Hash {
                        {
                            "x",
                            200
                        }, {
                            "easetype",
                            "linear"
                        }, {
                            "time",
                            0.4f
                        }
                    });
                }
                else if (hit.transform.tag == "facebook")
                {
                    getIndex();
                    clickSound();
                    
                    // Vertical moves take 0.6 s instead of 0.4 s; facebook and stats both target y
                    // = -328.
                    iTween.MoveTo(Camera.main.gameObject, new Hash {
                        {
                            "y",
                            - 328
                        }, {
                            "easetype",
                            "linear"
                        }, {
                            "time",
                            0.6f
                        }
                    });
                }
                else if (hit.transform.tag == "achievements")
                {
                    getIndex();
                    GameObject.Find("DataSender").SendMessage("challenges");
                    
                    // Enabled before the camera reaches x = 400, so swipes are accepted during the
                    // slide.
                    drag.swipeAllowed = true;
                    clickSound();
                    
                    iTween.MoveTo(Camera.main.gameObject, new Hash {
                        {
                            "x",
                            400
                        }, {
                            "easetype",
                            "linear"
                        }, {
                            "time",
                            0.4f
                        }
                    });
                }
                else if (hit.transform.tag == "backstats")
                {
                    getIndex();
                    clickSound();
                    
                    iTween.MoveTo(Camera.main.gameObject, new Hash {
                        {
                            "y",
                            0
                        }, {
                            "easetype",
                            "linear"
                        }, {
                            "time",
                            0.6f
                        }
                    });
                }
                else if (hit.transform.tag == "twitter")
                {
                    // Neither getIndex nor a camera move happens here, so indexMenu and the Escape
                    // target stay as they were.
                    GameObject.Find("DataSender").SendMessage("twitter");
                    clickSound();
                    
                    Application.OpenURL("https://twitter.com/velvovik");
                }
                else if (hit.transform.tag == "sound")
                {
                    clickSound();
                    // ignoretimescale keeps the punch animating even when Time.timeScale is 0.
                    iTween.PunchScale(hit.transform.gameObject, new Hash {
                        {
                            "x",
                            0.25f
                        }, {
                            "y",
                            0.25f
                        }, {
                            "time",
                            0.5f
                        }, {
                            "easetype",
                            "spring"
                        }, {
                            "ignoretimescale",
                            true
                        }
                    });
                    // clickSound ran before this toggle, so the click plays when turning sound off
                    // but stays silent when turning it on, because soundOn is still false at that
                    // point.
                    if (gSettings.soundOn)
                    {
                        // Only the switch to off is reported to DataSender; turning sound back on
                        // sends nothing.
                        GameObject.Find("DataSender").SendMessage("soundoff");
                        ((ChangeTexture)hit.transform.gameObject.GetComponent(typeof(ChangeTexture))).setSecondary();
                        gSettings.turnOffSound();
                    }
                    else
                    {
                        ((ChangeTexture)hit.transform.gameObject.GetComponent(typeof(ChangeTexture))).setDefault();
                        gSettings.turnOnSound();
                    }
                }
                else if (hit.transform.tag == "stats")
                {
                    // Here the message is sent before getIndex; no camera move happens in between,
                    // so the stored position is the same either way.
                    GameObject.Find("DataSender").SendMessage("stats");
                    getIndex();
                    clickSound();
                    
                    iTween.MoveTo(Camera.main.gameObject, new Hash {
                        {
                            "y",
                            - 328
                        }, {
                            "easetype",
                            "linear"
                        }, {
                            "time",
                            0.6f
                        }
                    });
                }
                else if (hit.transform.tag == "thanks")
                {
                    getIndex();
                    clickSound();
                    // Targets y = -660, below the -328 level. Escape returns to whatever getIndex
                    // captured, for example (0, -328) if the click came while the camera rested
                    // there.
                    iTween.MoveTo(Camera.main.gameObject, new Hash {
                        {
                            "y",
                            - 660
                        }, {
                            "easetype",
                            "linear"
                        }, {
                            "time",
                            0.6f
                        }
                    });
                }
                else if (hit.transform.tag == "noads")
                {
                    // Transform.position returns a copy, so the changed vector is written back.
                    // Only y changes, to 800. yield break then ends the coroutine.
                    int bannerY = 800;
                    Vector3 bannerPos = GameObject.Find("Remove Ads Banner").transform.position;
                    bannerPos.y = bannerY;
                    GameObject.Find("Remove Ads Banner").transform.position = bannerPos;
                    clickSound();
                    GameObject.Find("NoAds").SendMessage("buy");
                    yield break;
                }
                else if (hit.transform.tag == "adslater")
                {
                    // Same banner move as noads, but no buy message is sent.
                    int bannerY = 800;
                    Vector3 bannerPos = GameObject.Find("Remove Ads Banner").transform.position;
                    bannerPos.y = bannerY;
                    GameObject.Find("Remove Ads Banner").transform.position = bannerPos;
                    clickSound();
                    yield break;
                }
            }
        }
    }
}
