/*
 * Sizes the orthographic camera from the aspect with a floor of 150, then pins this object and the
 * Down, Left and Right Bars to the top, bottom, left and right viewport edges at depth 2.
 */
using UnityEngine;
using System;

[Serializable]
public class testePositionCam : MonoBehaviour
{
    // Use this for initialization
    public void Start()
    {
        // For example, aspect 0.5 gives 180, while 0.75 gives 120, which is raised to 150.
        int size = (int)(90f / Camera.main.aspect);
        if (size < 150)
        {
            size = 150;
        }
        Camera.main.orthographicSize = size;
        this.transform.position = Camera.main.ViewportToWorldPoint(new Vector3(0.5f, 0.995f, 2));
        GameObject.Find("Down Bar").transform.position = Camera.main.ViewportToWorldPoint(new Vector3(0.5f, -0.002f, 2));
        GameObject.Find("Left Bar").transform.position = Camera.main.ViewportToWorldPoint(new Vector3(0.005f, 0.5f, 2));
        GameObject.Find("Right Bar").transform.position = Camera.main.ViewportToWorldPoint(new Vector3(0.995f, 0.5f, 2));

    }

    // Update is called once per frame
    public void Update()
    {


    }
}
