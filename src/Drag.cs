/*
 * Scrolls a target object vertically with single-finger drags, keeping its y between two static
 * limits and letting it coast with decaying inertia after the finger lifts. Update reads the first
 * touch by phase. Began records the start and stops any inertia. Moved goes through swiped to
 * doSwipe, which moves the object and sets the release velocity. Ended stores the release time
 * that inertia eases from. At a limit the matching arrow is pushed to z 500, and nothing runs
 * until swipeAllowed is set true, since Awake clears it.
 */
using System;
using UnityEngine;
using Boo.Lang;

[Serializable]
public class Drag : MonoBehaviour
{
    public float startTime;
    public Vector2 startPos;
    public bool couldBeSwipe;
    public float confortZone;        //the allowed drift zone, for swipe, vertically
    public float minSwipeDist;        //minimum distance for a swipe to be registered
    public float maxSwipeTime;        //maximum time for a swipe

    public GameObject targetItem;    //the gui texture obj

    public float horizontalLimit = 100f;    //max move of gui tex on x

    private float scrollDistanceY;
    private RaycastHit hit;

    [System.NonSerialized]
    public static int posTarget;
    [System.NonSerialized]
    public static bool swipeOn;
    [System.NonSerialized]
    public static int posTouched;
    [System.NonSerialized]
    public static int posLastTouched;
    [System.NonSerialized]
    public static int limiteNegativo;
    [System.NonSerialized]
    public static int limitePositivo;
    [System.NonSerialized]
    public static bool newTouch = true;

    public GameObject collision;
    public bool swipeAllowed;

    public Transform setaUp;
    public Transform setaDown;

    public virtual void Awake()
    {       
        swipeAllowed = false;
        // These limits are static, so they are shared by every Drag instance, and each instance's
        // Awake resets them; the upper one works out to 923.
        limiteNegativo = 76;
        limitePositivo = 926 - 3;
    }

    public virtual void Start()
    {
        setaUp = GameObject.Find("SetaUpCH").transform;
        setaDown = GameObject.Find("SetaDownCH").transform;
    }

    public bool positionValid;                    //esta dentro do limite
    public int p;
    public float posY;
    public float t; //tempo

    public float frameVelocity;
    public bool menuOnScreen;
    public float scrollVelocity;
    public float inertiaDuration = 0.8f;
    public float timeTouchPhaseEnded;

    public Touch theTouch;
    public float scrollDeltaY;

    void Update()
    {
        if(swipeAllowed)
        {
            // Each phase branch returns, so inertia runs only on frames with no touch or with a
            // touch in another phase, such as Stationary.
            if (Input.touchCount > 0 &&
                Input.GetTouch(0).phase == TouchPhase.Began)
            {

                theTouch = Input.touches[0];
                // Zeroing the velocity stops inertia left over from the previous swipe.
                scrollVelocity = 0;

                //capture where the touches first started or ended
                startPos = theTouch.position;
                startTime = Time.time;
                return;
            }

            if (Input.touchCount > 0 &&
                Input.GetTouch(0).phase == TouchPhase.Moved)
            {

                theTouch = Input.touches[0];

                swiped();

                return;
            }

            if (Input.touchCount > 0 &&
                Input.GetTouch(0).phase == TouchPhase.Ended)
            {
                theTouch = Input.touches[0];

                posLastTouched = (int)theTouch.position.y;
                timeTouchPhaseEnded = Time.time;

                return;
            }                                      


            // Velocity falls linearly to zero over inertiaDuration; for example, with
            // scrollVelocity 200, 0.4 s after release t is 0.5, frameVelocity is 100, and y moves
            // 100 × deltaTime / 2 this frame.
            if (scrollVelocity != 0)
            {
                posY = targetItem.transform.position.y;
                // The bounds are strict, so an object sitting exactly on a limit takes the else
                // branch and its inertia stops.
                if (posY < limitePositivo && posY > limiteNegativo)
                {
                    t = (Time.time - timeTouchPhaseEnded) / inertiaDuration;

                    frameVelocity = Mathf.Lerp(scrollVelocity, 0, t);
                    Vector3 b = targetItem.transform.position;
                    b.y = targetItem.transform.position.y + (frameVelocity * Time.deltaTime / 2);
                    targetItem.transform.position = b;

                    if (t >= 1)
                    {
                        scrollVelocity = 0;
                    }
                }
                else
                {
                    // Once the object is on or past a limit, inertia stops and the object springs
                    // back to that limit over 0.5 s; the arrow on that side is pushed to z 500.
                    scrollVelocity = 0;
                    if (posY >= limitePositivo)
                    {
                        Vector3 b = setaDown.localPosition;
                        b.z = 500;
                        setaDown.localPosition = b;

                        iTween.MoveTo(targetItem.gameObject, new Hash { { "y", limitePositivo }, { "easetype", "spring" }, { "time", .5f } });
                    }
                    else if (posY <= limiteNegativo)
                    {
                        Vector3 b = setaUp.localPosition;
                        b.z = 500;
                        setaUp.localPosition = b;

                        iTween.MoveTo(targetItem.gameObject, new Hash { { "y", limiteNegativo }, { "easetype", "spring" }, { "time", .5f } });
                    }
                }

            }
        }
    }


    public virtual void swiped()
    {
        doSwipe(Input.GetTouch(0));
    }

    public virtual void doSwipe(Touch theTouch)
    {
        // The current y is truncated to an int before the drag step is added.
        posTarget = (int)targetItem.transform.position.y;
        scrollDeltaY = theTouch.deltaPosition.y;
        // Both arrows go back to z 192 on every drag step; the limit check below pushes one of
        // them back to 500.
        Vector3 o = setaUp.localPosition;
        o.z = 192;
        setaUp.localPosition = o;

        o = setaDown.localPosition;
        o.z = 192;
        setaDown.localPosition = o;

        // The finger movement is scaled by deltaTime × 30 and then clamped; for example, y 500,
        // delta 10 and deltaTime 0.02 give 506.
        scrollDistanceY = Mathf.Clamp(posTarget + (scrollDeltaY * Time.deltaTime * 30), limiteNegativo, limitePositivo);
        Vector3 b = targetItem.transform.position;
        b.y = scrollDistanceY;
        targetItem.transform.position = b;

        if (targetItem.transform.position.y >= limitePositivo)
        {
            Vector3 d = setaDown.localPosition;
            d.z = 500;
            setaDown.localPosition = d;
        }
        else if (targetItem.transform.position.y <= limiteNegativo)
        {
            Vector3 d = setaUp.localPosition;
            d.z = 500;
            setaUp.localPosition = d;
        }

        // Half the finger's speed in pixels per second becomes the starting velocity for the
        // inertia in Update.
        scrollVelocity = (scrollDeltaY / theTouch.deltaTime) * 0.5f;
    }
}
