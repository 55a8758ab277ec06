/*
 * Keeps sound, ad and review-prompt state on one object that survives scene loads, backed by
 * PlayerPrefs keys. Awake writes defaults on the first boot and otherwise reloads the sound flag,
 * so the soundOn field mirrors the Sound key. The ad and review checks each flip or count a value,
 * so an ad or prompt appears only on some calls.
 */
using System;
using UnityEngine;

	[System.Serializable]
	public class GameSettings : MonoBehaviour{
		public int firstTime;
		public bool isfirstTime;
		public bool bannerGameplay;
		public bool showInterstitial;
		public bool soundOn;
		
		public virtual void  Awake (){
			// Keeps this GameObject alive across scene changes, so other scenes can still find it
			// by name.
			DontDestroyOnLoad (this);
			// GetInt returns 0 for a missing key, so only the first run takes this branch.
			if (PlayerPrefs.GetInt ("FirstBoot") == 0) {
				PlayerPrefs.SetInt ("FirstBoot", 1);
				setInitialValues ();
			} else {
				loadSavedValues ();
			}
		}
		
		public virtual void  Start (){

			// Starting at true makes the first checkInterstitial call after launch request the
			// full-screen ad.
			showInterstitial = true; // Para el anuncio addmob
		}
		
		public virtual void  setInitialValues (){
			PlayerPrefs.SetInt ("Sound", 1); // 0 No, 1 Yes
			soundOn = true;
			PlayerPrefs.SetInt ("NoAds", 0); // 0 No, 1 Yes
			// Preguntar al jugador por review (tiene que haber jugado 8 games)
			PlayerPrefs.SetInt ("ReviewCount", 0);
			PlayerPrefs.SetInt ("AppReviewed", 0);
		}
		
		/// <summary>
		/// Each call below the threshold adds one. Starting from 0, the ninth call finds 8, moves
		/// Rate to y 0 and resets the count.
		/// </summary>
		public virtual void  shouldAskReview (){
			int count;
			if (PlayerPrefs.GetInt ("ReviewCount") >= 8 && PlayerPrefs.GetInt ("AppReviewed") == 0) {
				Vector3 vector3 = GameObject.Find ("Rate").gameObject.transform.position;
				vector3.y = 0;
				GameObject.Find ("Rate").gameObject.transform.position = vector3;
				PlayerPrefs.SetInt ("ReviewCount", 0);
			} else {
				count = PlayerPrefs.GetInt ("ReviewCount");
				count++;
				PlayerPrefs.SetInt ("ReviewCount", count);
			}
		}
		
		public virtual void  loadSavedValues (){
			if (PlayerPrefs.GetInt ("Sound") == 1) {
				soundOn = true;	
			} else {
				soundOn = false;	
			}
		}
		
		public virtual void  turnOffSound (){
			PlayerPrefs.SetInt ("Sound", 0);
			soundOn = false;
			((sfxManager)GameObject.Find ("MusicMenu").GetComponent (typeof(sfxManager))).turnOff ();
		}
		
		public virtual void  turnOnSound (){
			PlayerPrefs.SetInt ("Sound", 1);
			soundOn = true;
			((sfxManager)GameObject.Find ("MusicMenu").GetComponent (typeof(sfxManager))).turnOn ();
		}
		
		public virtual void  turnOnSoundGame (){
			PlayerPrefs.SetInt ("Sound", 1);
			soundOn = true;
		}
		
		/// <summary>
		/// Unlike turnOffSound, this stops the object named Music through its loader component.
		/// </summary>
		public virtual void  turnOffSoundGame (){
			PlayerPrefs.SetInt ("Sound", 0);
			soundOn = false;
			((loader)GameObject.Find ("Music").GetComponent (typeof(loader))).stop ();
		}
		
		/// <summary>
		/// The key reads 0 only until this stores -1, so isfirstTime is true on a single call.
		/// </summary>
		public virtual void  checkFirstTime (){
			firstTime = PlayerPrefs.GetInt ("FirstTime");
			if (firstTime == 0) {
				isfirstTime = true;
				PlayerPrefs.SetInt ("FirstTime", -1);
			} else {
				isfirstTime = false;
			}
		}

		/// <summary>
		/// On the first run no banner is requested, and bannerGameplay becomes false, so the next
		/// checkBannerGamepPlay call dismisses the banner.
		/// </summary>
		public virtual void  shouldShowAd (){
				checkFirstTime ();
				if (isfirstTime != true) {
						if (PlayerPrefs.GetInt ("NoAds") == 0) {
								GameObject.Find ("AdBanner").SendMessage ("showBanner");
						}
				} else {
						bannerGameplay = false;
				}
		}

		
		/// <summary>
		/// Alternates on each call. A true flag shows the banner, but only when NoAds is 0, and
		/// clears the flag. A false flag dismisses the banner without checking NoAds and sets the
		/// flag.
		/// </summary>
		public virtual void  checkBannerGamepPlay (){
			if (bannerGameplay == true) {
				if (PlayerPrefs.GetInt ("NoAds") == 0) {
					GameObject.Find ("AdBanner").SendMessage ("showBanner");
				}
				bannerGameplay = false;
			} else {
				GameObject.Find ("AdBanner").SendMessage ("dismissBanner");
				bannerGameplay = true;
			}
		}
		
		/// <summary>
		/// Also alternates: starting from true, the ad is requested on the first, third and fifth
		/// calls.
		/// </summary>
		public virtual void  checkInterstitial (){
			if (showInterstitial == true) {
				if (PlayerPrefs.GetInt ("NoAds") == 0) {
					GameObject.Find ("AdFull").SendMessage ("showFullAd");
				}
				showInterstitial = false;
			} else {
				showInterstitial = true;
			}
		}
	}
