/*
 * Hides the game-over labels when the scene starts and later brings them back in stages. Start
 * fades each label to alpha 0. animateGameOver, called directly or through bringMission, fades the
 * labels back to full alpha while iTween slides panels to local x positions, so the scores appear
 * first and the buttons last. Every object is looked up by name with GameObject.Find on each call,
 * so renaming an object in the scene breaks that lookup.
 */
using System;
using UnityEngine;

	[System.Serializable]
	public class GameOver : MonoBehaviour
	{
		
		/// <summary>
		/// Only alpha is set here, not position, so the slide-in in animateGameOver depends on
		/// where each object starts in the scene.
		/// </summary>
		public virtual void  Start (){
			var currentScoreText = GameObject.Find ("currentscoretxt").gameObject;
			iTween.FadeTo (currentScoreText, iTween.Hash ("a", 0));
			var bestScoreText = GameObject.Find ("bestscoretxt").gameObject;
			iTween.FadeTo (bestScoreText, iTween.Hash ("a", 0));
			var averageScoreText = GameObject.Find ("averagetxt").gameObject;
			iTween.FadeTo (averageScoreText, iTween.Hash ("a", 0));
			var textAgainText = GameObject.Find ("TextAgain").gameObject;
			iTween.FadeTo (textAgainText, iTween.Hash ("a", 0));
			var textPlayText = GameObject.Find ("TextPlay").gameObject;
			iTween.FadeTo (textPlayText, iTween.Hash ("a", 0));
			var textMenuText = GameObject.Find ("TextMenu").gameObject;
			iTween.FadeTo (textMenuText, iTween.Hash ("a", 0));
		}
		
		public virtual void  Update (){}
		
		/// <summary>
		/// Delays step through 0, 0.2, 0.4 and 0.6 seconds: the current score first, then the best
		/// score and medal, then the average score and the button panels, and finally the button
		/// captions.
		/// </summary>
		public virtual void  animateGameOver (){
			var currentScoreText = GameObject.Find ("currentscoretxt").gameObject;
			iTween.FadeTo (currentScoreText, iTween.Hash ("a", 1, "time", 0.5f));
			iTween.MoveTo (currentScoreText, iTween.Hash ("x", 0, "time", 0.5f, "isLocal", true));
			
			var bestScoreText = GameObject.Find ("bestscoretxt").gameObject;
			iTween.FadeTo (bestScoreText, iTween.Hash ("a", 1, "time", 0.5f, "delay", 0.2f));
			iTween.MoveTo (bestScoreText, iTween.Hash ("x", 0.13f, "time", 0.5f, "delay", 0.2f, "isLocal", true));
			
			var medalImageScale = GameObject.Find ("scaleMedal").gameObject;
			// The medal grows to scale 1 on x and y with iTween's spring easing, starting together
			// with the best-score line at 0.2 seconds.
			iTween.ScaleTo (medalImageScale, iTween.Hash ("x", 1, "y", 1, "time", 0.3f, "delay", 0.2f, "easetype", "spring", "isLocal", true));
			// The best-score sound plays only when sound is enabled and NewBest is 1. This method
			// reads that flag but does not clear it.
			if (((GameSettings)GameObject.Find ("GameSettings").GetComponent (typeof(GameSettings))).soundOn == true) {
				if (PlayerPrefs.GetInt ("NewBest") == 1) {
					((AudioSource)GameObject.Find ("SoundBest").GetComponent (typeof(AudioSource))).Play ();
				}
			}
			
			// Average Score
			var averageScoreText = GameObject.Find ("averagetxt").gameObject;
			iTween.FadeTo (averageScoreText, iTween.Hash ("a", 1, "time", 0.5f, "delay", 0.4f));
			iTween.MoveTo (averageScoreText, iTween.Hash ("x", 0.13f, "time", 0.5f, "delay", 0.4f, "isLocal", true));
			
			// TextPlay
			var textPlay = GameObject.Find ("TextPlay").gameObject;
			iTween.FadeTo (textPlay, iTween.Hash ("a", 1, "time", 0.5f, "delay", 0.6f));
			
			var textAgain = GameObject.Find ("TextAgain").gameObject;
			iTween.FadeTo (textAgain, iTween.Hash ("a", 1, "time", 0.5f, "delay", 0.6f));
			
			var gameOverPlayAgain = GameObject.Find ("Game Over Play Again").gameObject;
			iTween.MoveTo (gameOverPlayAgain, iTween.Hash ("x", 0, "time", 0.1f, "delay", 0.4f, "isLocal", true));
			
			// TextMenu
			var textMenu = GameObject.Find ("TextMenu").gameObject;
			iTween.FadeTo (textMenu, iTween.Hash ("a", 1, "time", 0.5f, "delay", 0.6f));
			
			var gameOverMenu = GameObject.Find ("Game Over Menu").gameObject;
			iTween.MoveTo (gameOverMenu, iTween.Hash ("x", 0, "time", 0.1f, "delay", 0.4f, "isLocal", true));
		}
		
		/// <summary>
		/// Forwards to animateGameOver, so either name triggers the same reveal.
		/// </summary>
		public virtual void bringMission (){
			animateGameOver ();
		}
	}
