using UnityEngine;
using System;

/// <summary>
/// Fills this object's TextMesh with the rating request; "\n" starts each new line.
/// </summary>
[Serializable]
public class textRate : MonoBehaviour
{
    // Use this for initialization
    public void Start()
    {
        (this.gameObject.GetComponent(typeof(TextMesh)) as TextMesh).text = "If you enjoy \n this game, please \n Rate it in order \n to support the \n developers. \n \n Thank you :)";
    }

    // Update is called once per frame
    public void Update()
    {
    }

}
