/*
 * Sizes the orthographic camera from the screen aspect, then pins this header and the Lower Bar
 * near the top and bottom of the view.
 */
using UnityEngine;
using System;

[Serializable]
public class positionHeader : MonoBehaviour
{
   
    // Use this for initialization
    public void Start()
    {
        // For example, aspect 0.5 gives 180, while aspect 1 gives 90, which is raised to 135.
        int size = (int)(90f / Camera.main.aspect);
        if (size < 135)
        {
            size = 135;
        }

        Camera.main.orthographicSize = size;
        this.transform.position = Camera.main.ViewportToWorldPoint(new Vector3(0.51f, 0.913f, 85));
        GameObject.Find("Lower Bar").transform.position = Camera.main.ViewportToWorldPoint(new Vector3(0.5f, -0.03f, 85));
    }

    // Update is called once per frame
    public void Update()
    {

    }
}
