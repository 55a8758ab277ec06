/*
 * Keeps this component's GameObject alive across scene loads when Awake runs.
 */
using UnityEngine;
using System;

[Serializable]
public class permanent : MonoBehaviour
{
    // Use this for initialization
    public void Awake()
    {
        DontDestroyOnLoad(this);
    }

    public void Main()
    {

    }
}
