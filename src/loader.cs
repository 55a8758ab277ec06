/*
 * Controls the GameMusic AudioSource. Start begins playback quietly, or at volume 0 if sound is
 * off. While volUp is set and Time.timeScale is exactly 1, Update raises the volume. The other
 * methods change volume, pitch and volUp for game events.
 */
using UnityEngine;

[System.Serializable]
public class loader : MonoBehaviour {
	public bool volUp;
	
	public AudioSource gameMusic;
	
	public int pitchCount;
	
	public GameSettings gSettings;
	
	public float previousPitch;
	

	public virtual void Start () {
		gSettings = (GameSettings)GameObject.Find("GameSettings").GetComponent(typeof(GameSettings));
		pitchCount = 0;
		gameMusic = (AudioSource)GameObject.Find("GameMusic").GetComponent(typeof(AudioSource));
		gameMusic.volume = 0.01F;
		if (gSettings.soundOn) {
			volUp = true;
			gameMusic.Play();
		}
		else {
			gameMusic.volume = 0;
			volUp = false;
			gameMusic.Play();
		}
	}

	
	public virtual void Update () {
		if ((Time.timeScale==1) && volUp) {
			// Starting from 0.01 and adding 0.001 each frame, the volume reaches 0.3 after about
			// 290 frames, and then the fade stops.
			gameMusic.volume = gameMusic.volume + 0.001F;
			if (gameMusic.volume>=0.3F) {
				volUp = false;
			}
		}
	}

	
	public virtual void turnOn () {
		volUp = true;
		gameMusic.Play();
	}

	
	public virtual void gameOverMusic () {
		if (gSettings.soundOn) {
			volUp = false;
			gameMusic.pitch = 1;
			gameMusic.volume = 0.05F;
		}
	}

	
	public virtual void playMusic () {
		if (gSettings.soundOn) {
			volUp = true;
			gameMusic.Play();
			// Because volUp is true, Update raises the volume from 0.1 toward 0.3.
			gameMusic.volume = 0.1F;
		}
	}

	
	public virtual void stop () {
		volUp = false;
		gameMusic.volume = 0;
	}


	public virtual void levelUpSound () {
	}

	
	public virtual void half () {
		// Call this only once before backNormal. Two calls in a row take the pitch from 1 to 0.5
		// to 0.25, and backNormal then restores only 0.5.
		previousPitch = gameMusic.pitch;
		gameMusic.pitch = previousPitch / 2;
	}

	
	public virtual void backNormal () {
		gameMusic.pitch = previousPitch;
	}
}
