/*
 * Runs two iTween FadeTo calls on the Wall object, one after the other, then loads scene index 1.
 */
using UnityEngine;
using System.Collections;
using System;
using Boo.Lang;

[Serializable]
public class preloader : MonoBehaviour
{
    // Use this for initialization
    public Hashtable ht;
    public void Awake()
    {
        ht = new Hashtable();
        ht.Add("amount", 1f);
        ht.Add("time", 2f);
        ht.Add("delay", 1);
    }

    public IEnumerator Start()
    {
        iTween.FadeTo(GameObject.Find("Wall").gameObject,  new Hash() { {"a", 0},{ "time",1.5f}, {"delay",0.5f}});
        // Each wait covers its fade's delay plus its time: 0.5 + 1.5 = 2 s here, then 1 + 1 = 2 s
        // with 0.5 s spare before the load.
        yield return new WaitForSeconds(2);

        iTween.FadeTo(GameObject.Find("Wall").gameObject, new Hash() { { "a", 1 }, { "time", 1 }, { "delay", 1 } });
        yield return new WaitForSeconds(2.5f);
        Application.LoadLevel(1);
    }

    // Update is called once per frame
    public void Update()
    {
    }
}
