/*
 * Runs a loading screen. On Awake it reads the next scene index and the current mission from
 * PlayerPrefs, writes a matching challenge text into a scene TextMesh and moves one of three quads
 * to z 550. Update keeps starting a texture-cycling coroutine, and the animating flag lets only
 * one cycle run at a time. Each finished cycle adds one to loadCount, and after the third full
 * cycle Update loads the stored scene by index. The named text and quad objects must be active in
 * the scene, since GameObject.Find returns null for anything it cannot find.
 */
using UnityEngine;
using System.Collections;
using System;

[Serializable]
public class loading : MonoBehaviour
{
    /// <summary>
    /// Animation frames: rotateAnimation shows textura1, textura2 and textura3 in turn, then
    /// returns to textura0 at the end of each cycle.
    /// </summary>
    public Texture2D textura0;
    public Texture2D textura1;
    public Texture2D textura2;
    public Texture2D textura3;

    /// <summary>
    /// True while a rotateAnimation cycle is running, so the coroutines Update starts on other
    /// frames do not overlap the current one.
    /// </summary>
    public bool animating;

    /// <summary>
    /// Number of finished animation cycles; Update loads the level once this exceeds 2, that is,
    /// after the third cycle.
    /// </summary>
    public int loadCount;
    /// <summary>
    /// Scene index passed to Application.LoadLevel, filled from PlayerPrefs in Awake.
    /// </summary>
    public int levelToLoad;
    public void Awake()
    {
        // Reset here so each loading screen starts with no cycle running and none counted,
        // whatever values were serialized on the component.
        animating = false;
        loadCount = 0;
        // PlayerPrefs.GetInt returns 0 when the key was never saved, so a missing key loads scene
        // 0.
        levelToLoad = PlayerPrefs.GetInt("levelToLoad");
        // Called from Awake, so the challenge text and quad are in place before the first Update
        // runs.
        checkChallenge();

        // Forces one full garbage collection while this screen is loading, before any animation
        // frame runs.
        GC.Collect();
    }

    // Update is called once per frame
    public void Update()
    {
        // A new coroutine is started every frame. rotateAnimation sets animating before its first
        // yield, so every one of them except the one that begins a cycle returns at once.
        StartCoroutine(rotateAnimation());
        // Each cycle is four 0.2 s waits, about 0.8 s, so loadCount goes from 2 to 3 after roughly
        // 2.4 s. The test runs again every frame until the load happens.
        if (loadCount > 2)
            Application.LoadLevel(levelToLoad);
    }

    /// <summary>
    /// Fills textLoadingChallenge from currentMission. Values 0 to 35 pick a fixed goal text and
    /// quad through the switch, and higher values pick one of three closing messages at random.
    /// </summary>
    public void checkChallenge()
    {

        // Defaults to 0 when unsaved, which shows the first challenge; a negative value matches no
        // case and leaves the scene unchanged.
        int currentMission = PlayerPrefs.GetInt("currentMission");
        // Above 35, once every challenge is done, a random message is shown.
        if (currentMission > 35)
        {

            // Random.Range with float arguments can return both 0 and 1, so r covers the closed
            // interval and the three branches split it into roughly equal thirds.
            float r = UnityEngine.Random.Range(0, 1f);

            // Only this branch and its two siblings also overwrite textNextChallenge, so that
            // object is required only once missions pass 35.
            if (r <= 0.33f)
            {
                (GameObject.Find("textNextChallenge").GetComponent(typeof(TextMesh)) as TextMesh).text = "Hey You!";
                (GameObject.Find("textLoadingChallenge").GetComponent(typeof(TextMesh)) as TextMesh).text = "Have a \n nice day!";
                // The same z value is used in every branch; only the quad picked changes which one
                // moves.
                // Vector3 is a struct, so the position is copied, edited and written back;
                // assigning to transform.position.z directly does not compile.
                Vector3 vectoruaoZII = GameObject.Find("Quad 1").transform.position;
                vectoruaoZII.z = 550;
                GameObject.Find("Quad 1").transform.position = vectoruaoZII;
            }
            else
            {
                // The r > 0.33f test always holds inside this else. For example, r = 0.5 lands
                // here and shows "Smile!" with Quad 2.
                if (r > 0.33f && r <= 0.66f)
                {
                    (GameObject.Find("textNextChallenge").GetComponent(typeof(TextMesh)) as TextMesh).text = "Hey You!";
                    (GameObject.Find("textLoadingChallenge").GetComponent(typeof(TextMesh)) as TextMesh).text = "Smile!";
                    Vector3 vectoruaoZII = GameObject.Find("Quad 2").transform.position;
                    vectoruaoZII.z = 550;
                    GameObject.Find("Quad 2").transform.position = vectoruaoZII;
                }
                else
                {
                    (GameObject.Find("textNextChallenge").GetComponent(typeof(TextMesh)) as TextMesh).text = "Hey You!";
                    (GameObject.Find("textLoadingChallenge").GetComponent(typeof(TextMesh)) as TextMesh).text = "Thanks \n for playing!";
                    // Reached for r above 0.66, for example r = 0.9, and also for r = 1.
                    Vector3 vectoruaoZII = GameObject.Find("Quad 3").transform.position;
                    vectoruaoZII.z = 550;
                    GameObject.Find("Quad 3").transform.position = vectoruaoZII;
                }
            }
          
        }
        else
        {
            // The quad follows a repeating 1, 2, 3 pattern. Mission m from 1 upward uses Quad ((m
            // - 1) % 3) + 1, so mission 4 gives Quad 1, 17 gives Quad 2 and 33 gives Quad 3;
            // mission 0 also uses Quad 1.
            switch (currentMission)
            {
                // Missions 0 and 1 set the same text, font size and quad.
                case 0:
                    (GameObject.Find("textLoadingChallenge").GetComponent(typeof(TextMesh)) as TextMesh).text = "GET A STAR";
                    (GameObject.Find("textLoadingChallenge").GetComponent(typeof(TextMesh)) as TextMesh).fontSize = 110;
                    Vector3 vectoruaoZII = GameObject.Find("Quad 1").transform.position;
                    vectoruaoZII.z = 550;
                    GameObject.Find("Quad 1").transform.position = vectoruaoZII;
                    // Every case ends in return, so nothing runs after the switch and exactly one
                    // quad is moved per call.
                    return;

                case 1:

                    (GameObject.Find("textLoadingChallenge").GetComponent(typeof(TextMesh)) as TextMesh).text = "GET A STAR";
                    (GameObject.Find("textLoadingChallenge").GetComponent(typeof(TextMesh)) as TextMesh).fontSize = 110;
                    // All switch sections share one scope in C#, so each case needs its own
                    // differently named local for the position copy.
                    Vector3 vectoruaoZII1 = GameObject.Find("Quad 1").transform.position;
                    vectoruaoZII1.z = 550;
                    GameObject.Find("Quad 1").transform.position = vectoruaoZII1;


                    return;

                // fontSize 110 is set only in some cases. Where it is left out, as in case 3, the
                // TextMesh keeps the size it already had in the scene.
                case 2:
                    (GameObject.Find("textLoadingChallenge").GetComponent(typeof(TextMesh)) as TextMesh).text = "SCORE 10";
                    (GameObject.Find("textLoadingChallenge").GetComponent(typeof(TextMesh)) as TextMesh).fontSize = 110;
                    Vector3 vectoruaoZII2 = GameObject.Find("Quad 2").transform.position;
                    vectoruaoZII2.z = 550;
                    GameObject.Find("Quad 2").transform.position = vectoruaoZII2;

                    return;

                // The "\n" splits the text over two lines of the TextMesh; this two-line case,
                // like every two-line case here, leaves fontSize unchanged.
                case 3:
                    (GameObject.Find("textLoadingChallenge").GetComponent(typeof(TextMesh)) as TextMesh).text = "DESTROY 50 \n RED";
                    Vector3 vectoruaoZII3 = GameObject.Find("Quad 3").transform.position;
                    vectoruaoZII3.z = 550;
                    GameObject.Find("Quad 3").transform.position = vectoruaoZII3;

                    return;

                case 4:
                    (GameObject.Find("textLoadingChallenge").GetComponent(typeof(TextMesh)) as TextMesh).text = "GET DOUBLE \n POINTS";
                    Vector3 vectoruaoZIII = GameObject.Find("Quad 1").transform.position;
                    vectoruaoZIII.z = 550;
                    GameObject.Find("Quad 1").transform.position = vectoruaoZIII;

                    return;

                case 5:
                    (GameObject.Find("textLoadingChallenge").GetComponent(typeof(TextMesh)) as TextMesh).text = "PLAY 5 GAMES";
                    (GameObject.Find("textLoadingChallenge").GetComponent(typeof(TextMesh)) as TextMesh).fontSize = 110;
                   Vector3 vectoruaoZII4 = GameObject.Find("Quad 2").transform.position;
                    vectoruaoZII4.z = 550;
                    GameObject.Find("Quad 2").transform.position = vectoruaoZII4;

                    return;

                case 6:
                    (GameObject.Find("textLoadingChallenge").GetComponent(typeof(TextMesh)) as TextMesh).text = "DESTROY 50 \n SQUARES";
                    Vector3 vectoruaoZII5 = GameObject.Find("Quad 3").transform.position;
                    vectoruaoZII5.z = 550;
                    GameObject.Find("Quad 3").transform.position = vectoruaoZII5;

                    return;

                case 7:
                    (GameObject.Find("textLoadingChallenge").GetComponent(typeof(TextMesh)) as TextMesh).text = "Get Reverse";
                    (GameObject.Find("textLoadingChallenge").GetComponent(typeof(TextMesh)) as TextMesh).fontSize = 110;
                    Vector3 vectoruaoZII6 = GameObject.Find("Quad 1").transform.position;
                    vectoruaoZII6.z = 550;
                    GameObject.Find("Quad 1").transform.position = vectoruaoZII6;

                    return;

                // Some single-line texts, such as this one and cases 10, 14 and 17, also leave
                // fontSize as it was.
                case 8:
                    (GameObject.Find("textLoadingChallenge").GetComponent(typeof(TextMesh)) as TextMesh).text = "Reach Level 5";
                    Vector3 vectoruaoZIV = GameObject.Find("Quad 2").transform.position;
                    vectoruaoZIV.z = 550;
                    GameObject.Find("Quad 2").transform.position = vectoruaoZIV;

                    return;

                case 9:
                    (GameObject.Find("textLoadingChallenge").GetComponent(typeof(TextMesh)) as TextMesh).text = "DESTROY 25 \n IN SLOW";
                    Vector3 vectoruaoZII7 = GameObject.Find("Quad 3").transform.position;
                    vectoruaoZII7.z = 550;
                    GameObject.Find("Quad 3").transform.position = vectoruaoZII7;

                    return;

                case 10:
                    (GameObject.Find("textLoadingChallenge").GetComponent(typeof(TextMesh)) as TextMesh).text = "GET EXTRA LIFE";
                    Vector3 vectoruaoZII8 = GameObject.Find("Quad 1").transform.position;
                    vectoruaoZII8.z = 550;
                    GameObject.Find("Quad 1").transform.position = vectoruaoZII8;

                    return;

                case 11:
                    (GameObject.Find("textLoadingChallenge").GetComponent(typeof(TextMesh)) as TextMesh).text = "SCORE 30";
                    (GameObject.Find("textLoadingChallenge").GetComponent(typeof(TextMesh)) as TextMesh).fontSize = 110;
                    Vector3 vectoruaoZIII9 = GameObject.Find("Quad 2").transform.position;
                    vectoruaoZIII9.z = 550;
                    GameObject.Find("Quad 2").transform.position = vectoruaoZIII9;
                    return;

                case 12:
                    (GameObject.Find("textLoadingChallenge").GetComponent(typeof(TextMesh)) as TextMesh).text = "DESTROY 50 \n BLUE";
                    Vector3 vectoruaoZII10 = GameObject.Find("Quad 3").transform.position;
                    vectoruaoZII10.z = 550;
                    GameObject.Find("Quad 3").transform.position = vectoruaoZII10;

                    return;

                // In cases such as 13, 16 and 19 the size is set after the quad moves. The order
                // does not matter here, because the two steps touch different objects.
                case 13:
                    (GameObject.Find("textLoadingChallenge").GetComponent(typeof(TextMesh)) as TextMesh).text = "GET 5 STARS";
                    Vector3 vectoruaoZV = GameObject.Find("Quad 1").transform.position;
                    vectoruaoZV.z = 550;
                    GameObject.Find("Quad 1").transform.position = vectoruaoZV;
                   
                    (GameObject.Find("textLoadingChallenge").GetComponent(typeof(TextMesh)) as TextMesh).fontSize = 110;
                    return;

                case 14:
                    (GameObject.Find("textLoadingChallenge").GetComponent(typeof(TextMesh)) as TextMesh).text = "PLAY 10 GAMES";
                    Vector3 vectoruaoZVI = GameObject.Find("Quad 2").transform.position;
                    vectoruaoZVI.z = 550;
                    GameObject.Find("Quad 2").transform.position = vectoruaoZVI;
                    return;

                case 15:
                    (GameObject.Find("textLoadingChallenge").GetComponent(typeof(TextMesh)) as TextMesh).text = "DESTROY 50 \n CIRCLES";
                    Vector3 vectoruaoZII11 = GameObject.Find("Quad 3").transform.position;
                    vectoruaoZII11.z = 550;
                    GameObject.Find("Quad 3").transform.position = vectoruaoZII11;

                    return;

                case 16:
                    (GameObject.Find("textLoadingChallenge").GetComponent(typeof(TextMesh)) as TextMesh).text = "GET SLOW";
                    Vector3 vectoruaoZVII = GameObject.Find("Quad 1").transform.position;
                    vectoruaoZVII.z = 550;
                    GameObject.Find("Quad 1").transform.position = vectoruaoZVII;
                    (GameObject.Find("textLoadingChallenge").GetComponent(typeof(TextMesh)) as TextMesh).fontSize = 110;
                    return;

                case 17:
                    (GameObject.Find("textLoadingChallenge").GetComponent(typeof(TextMesh)) as TextMesh).text = "REACH LEVEL 7";
                    Vector3 vectoruaoZVIII = GameObject.Find("Quad 2").transform.position;
                    vectoruaoZVIII.z = 550;
                    GameObject.Find("Quad 2").transform.position = vectoruaoZVIII;

                    return;


                case 18:
                    (GameObject.Find("textLoadingChallenge").GetComponent(typeof(TextMesh)) as TextMesh).text = "DESTROY 25 \n IN MASTER";
                    Vector3 vectoruaoZII12 = GameObject.Find("Quad 3").transform.position;
                    vectoruaoZII12.z = 550;
                    GameObject.Find("Quad 3").transform.position = vectoruaoZII12;

                    return;


                case 19:
                    (GameObject.Find("textLoadingChallenge").GetComponent(typeof(TextMesh)) as TextMesh).text = "GET NO STARS";
                    Vector3 vectoruaoZIX = GameObject.Find("Quad 1").transform.position;
                    vectoruaoZIX.z = 550;
                    GameObject.Find("Quad 1").transform.position = vectoruaoZIX;
                    (GameObject.Find("textLoadingChallenge").GetComponent(typeof(TextMesh)) as TextMesh).fontSize = 110;
                    return;


                case 20:
                    (GameObject.Find("textLoadingChallenge").GetComponent(typeof(TextMesh)) as TextMesh).text = "SCORE 50";
                    Vector3 vectoruaoZX = GameObject.Find("Quad 2").transform.position;
                    vectoruaoZX.z = 550;
                    GameObject.Find("Quad 2").transform.position = vectoruaoZX;

                    (GameObject.Find("textLoadingChallenge").GetComponent(typeof(TextMesh)) as TextMesh).fontSize = 110;
                    return;

                case 21:
                    (GameObject.Find("textLoadingChallenge").GetComponent(typeof(TextMesh)) as TextMesh).text = "DESTROY 100";
                    Vector3 vectoruaoZXI = GameObject.Find("Quad 3").transform.position;
                    vectoruaoZXI.z = 550;
                    GameObject.Find("Quad 3").transform.position = vectoruaoZXI;
                    (GameObject.Find("textLoadingChallenge").GetComponent(typeof(TextMesh)) as TextMesh).fontSize = 110;
                    return;


                case 22:
                    (GameObject.Find("textLoadingChallenge").GetComponent(typeof(TextMesh)) as TextMesh).text = "GET MASTER";
                    Vector3 vectoruaoZXII = GameObject.Find("Quad 1").transform.position;
                    vectoruaoZXII.z = 550;
                    GameObject.Find("Quad 1").transform.position = vectoruaoZXII;
                    (GameObject.Find("textLoadingChallenge").GetComponent(typeof(TextMesh)) as TextMesh).fontSize = 110;
                    return;


                case 23:
                    (GameObject.Find("textLoadingChallenge").GetComponent(typeof(TextMesh)) as TextMesh).text = "REACH LEVEL 8";
                    Vector3 vectoruaoZXIII = GameObject.Find("Quad 2").transform.position;
                    vectoruaoZXIII.z = 550;
                    GameObject.Find("Quad 2").transform.position = vectoruaoZXIII;

                    return;


                case 24:
                    (GameObject.Find("textLoadingChallenge").GetComponent(typeof(TextMesh)) as TextMesh).text = "DESTROY 50 \n YELLOW";
                    Vector3 vectoruaoZII13 = GameObject.Find("Quad 3").transform.position;
                    vectoruaoZII13.z = 550;
                    GameObject.Find("Quad 3").transform.position = vectoruaoZII13;

                    return;


                case 25:
                    (GameObject.Find("textLoadingChallenge").GetComponent(typeof(TextMesh)) as TextMesh).text = "GET 3 STARS \n IN 1 GAME";
                    Vector3 vectoruaoZXIV = GameObject.Find("Quad 1").transform.position;
                    vectoruaoZXIV.z = 550;
                    GameObject.Find("Quad 1").transform.position = vectoruaoZXIV;
                    return;


                case 26:
                    (GameObject.Find("textLoadingChallenge").GetComponent(typeof(TextMesh)) as TextMesh).text = "SCORE 60";
                    Vector3 vectoruaoZXV = GameObject.Find("Quad 2").transform.position;
                    vectoruaoZXV.z = 550;
                    GameObject.Find("Quad 2").transform.position = vectoruaoZXV;
                    (GameObject.Find("textLoadingChallenge").GetComponent(typeof(TextMesh)) as TextMesh).fontSize = 110;
                    return;

                case 27:
                    (GameObject.Find("textLoadingChallenge").GetComponent(typeof(TextMesh)) as TextMesh).text = "DESTROY 50 \n TRIANGLES";
                    Vector3 vectoruaoZII14 = GameObject.Find("Quad 3").transform.position;
                    vectoruaoZII14.z = 550;
                    GameObject.Find("Quad 3").transform.position = vectoruaoZII14;

                    return;


                case 28:
                    (GameObject.Find("textLoadingChallenge").GetComponent(typeof(TextMesh)) as TextMesh).text = "GET REVERSE \n TWICE";
                    Vector3 vectoruaoZXVI = GameObject.Find("Quad 1").transform.position;
                    vectoruaoZXVI.z = 550;
                    GameObject.Find("Quad 1").transform.position = vectoruaoZXVI;

                    return;


                case 29:
                    (GameObject.Find("textLoadingChallenge").GetComponent(typeof(TextMesh)) as TextMesh).text = "REACH LEVEL 9";
                    Vector3 vectoruaoZXVII = GameObject.Find("Quad 2").transform.position;
                    vectoruaoZXVII.z = 550;
                    GameObject.Find("Quad 2").transform.position = vectoruaoZXVII;

                    return;


                case 30:
                    (GameObject.Find("textLoadingChallenge").GetComponent(typeof(TextMesh)) as TextMesh).text = "DESTROY 25 \n IN REVERSE";
                    Vector3 vectoruaoZII15 = GameObject.Find("Quad 3").transform.position;
                    vectoruaoZII15.z = 550;
                    GameObject.Find("Quad 3").transform.position = vectoruaoZII15;

                    return;


                case 31:
                    (GameObject.Find("textLoadingChallenge").GetComponent(typeof(TextMesh)) as TextMesh).text = "SCORE 75";
                    Vector3 vectoruaoZXVIII = GameObject.Find("Quad 1").transform.position;
                    vectoruaoZXVIII.z = 550;
                    GameObject.Find("Quad 1").transform.position = vectoruaoZXVIII;
                    (GameObject.Find("textLoadingChallenge").GetComponent(typeof(TextMesh)) as TextMesh).fontSize = 110;
                    return;


                case 32:
                    (GameObject.Find("textLoadingChallenge").GetComponent(typeof(TextMesh)) as TextMesh).text = "DESTROY 500";
                    Vector3 vectoruaoZXIX = GameObject.Find("Quad 2").transform.position;
                    vectoruaoZXIX.z = 550;
                    GameObject.Find("Quad 2").transform.position = vectoruaoZXIX;
                    (GameObject.Find("textLoadingChallenge").GetComponent(typeof(TextMesh)) as TextMesh).fontSize = 110;
                    return;

                case 33:
                    (GameObject.Find("textLoadingChallenge").GetComponent(typeof(TextMesh)) as TextMesh).text = "REACH LEVEL 10";
                    Vector3 vectoruaoZXX = GameObject.Find("Quad 3").transform.position;
                    vectoruaoZXX.z = 550;
                    GameObject.Find("Quad 3").transform.position = vectoruaoZXX;

                    return;

                case 34:
                    (GameObject.Find("textLoadingChallenge").GetComponent(typeof(TextMesh)) as TextMesh).text = "GET 3 \n EXTRA LIVES";
                    Vector3 vectoruaoZXXI = GameObject.Find("Quad 1").transform.position;
                    vectoruaoZXXI.z = 550;
                    GameObject.Find("Quad 1").transform.position = vectoruaoZXXI;

                    return;
                // Last fixed challenge; currentMission 36 and above takes the random branch
                // instead.
                case 35:
                    (GameObject.Find("textLoadingChallenge").GetComponent(typeof(TextMesh)) as TextMesh).text = "SCORE 100";
                    Vector3 vectoruaoZXXII = GameObject.Find("Quad 2").transform.position;
                    vectoruaoZXXII.z = 550;
                    GameObject.Find("Quad 2").transform.position = vectoruaoZXXII;
                    (GameObject.Find("textLoadingChallenge").GetComponent(typeof(TextMesh)) as TextMesh).fontSize = 110;
                    return;

            }
        }

    }

    /// <summary>
    /// Steps this object's material through textura1, textura2 and textura3 and back to textura0 at
    /// 0.2 s intervals, then counts the cycle in loadCount.
    /// </summary>
    public IEnumerator rotateAnimation()
    {
        if (!animating)
        {
            // Set before the first yield, because StartCoroutine runs the body up to that yield
            // immediately; calls from later frames then see the flag and skip.
            animating = true;
            yield return new WaitForSeconds(0.2f);
            // Writing through renderer.material gives this object its own material instance
            // instead of changing the shared asset.
            this.gameObject.renderer.material.mainTexture = textura1;
            yield return new WaitForSeconds(0.2f);
            this.gameObject.renderer.material.mainTexture = textura2;
            yield return new WaitForSeconds(0.2f);
            this.gameObject.renderer.material.mainTexture = textura3;
            yield return new WaitForSeconds(0.2f);
            // Ends on textura0, so that frame shows between cycles and while the next scene loads.
            this.gameObject.renderer.material.mainTexture = textura0;
            // Clearing the flag lets the coroutine started on the next Update begin another cycle.
            animating = false;
            // Incremented only after a full cycle, so the count advances about once every 0.8 s.
            loadCount++;
        } 
    }
}
