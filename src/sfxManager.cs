/*
 * Plays this object's AudioSource from volume 0.01 if GameSettings.soundOn is true, and raises the
 * volume each frame until it reaches 0.3. turnOff stops playback, and turnOn restarts it with a
 * new ramp.
 */
using UnityEngine;
using System;

[Serializable]
public class sfxManager : MonoBehaviour
{
    public AudioSource music;
    public bool volUp;
    public GameSettings gSettings;
    // Use this for initialization
    public void Start()
    {

        this.gSettings = ((GameObject.Find("GameSettings").GetComponent(typeof(GameSettings))) as GameSettings); //pegar o controlador de pausa
        music = (this.gameObject.GetComponent(typeof(AudioSource)) as AudioSource);
        music.volume = 0.01f;
        if (gSettings.soundOn)
        {
            music.Play();
            volUp = true;
        }

    }

    // Update is called once per frame
    public void Update()
    {

        if (volUp)
        {
            // Starting from 0.01, about 290 frames pass before the volume reaches 0.3.
            music.volume += 0.001f;
            if (music.volume >= 0.3f)
                volUp = false;
        }

    }

    public void turnOff()
    {
        music.volume = 0.1f;
        music.Stop();
    }

    public void turnOn()
    {
        music.Play();
        volUp = true;
    }
}
