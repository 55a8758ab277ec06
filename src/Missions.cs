/*
 * Runs a fixed chain of 35 challenges whose progress lives in PlayerPrefs. currentMission holds
 * the active step, one done flag exists per step, and m3Count carries partial progress for goals
 * that span several games. Awake seeds these keys once, and Start caches scene objects and shows
 * the active goal. checkMissions runs only the check for the active step: a met goal raises the
 * panel, a got handler celebrates, backDown lowers it and callGameOver brings in GameOver, while
 * an unmet goal calls callGameOver2. newChallenge later shows the stored next goal, and every
 * branch of it ends in loadScene. iTween onComplete names chain these steps by method name.
 */
using System.Collections;
using UnityEngine;

[System.Serializable]
public class Missions : MonoBehaviour {
	/// <summary>
	/// PlayerPrefs.GetInt returns 0 for a missing key, so on a fresh install "Missions" reads 0,
	/// every key is seeded and the marker becomes 1. Later launches skip the reset and keep
	/// progress. Awake runs before any Start, so checkCurrentMission in Start already sees
	/// currentMission 1 on the first launch.
	/// </summary>
	public virtual void Awake() {
		if (PlayerPrefs.GetInt("Missions") == 0) {
			setInitialValues();
			PlayerPrefs.SetInt("Missions",1);
		}
	}

	public bool firstTime;

	/// <summary>
	/// Collaborators are found by exact object names. If "challengetxt", "Manager" or
	/// "BackChallenge" is renamed or absent, GameObject.Find returns null and the GetComponent call
	/// that follows throws. hasNewChallenge is reset here because it lives only in memory and not
	/// in PlayerPrefs, so each load of this scene starts with no pending new challenge.
	/// </summary>
	public virtual void Start() {
		txtChallenge = ((TextMesh)GameObject.Find("challengetxt").GetComponent(typeof(TextMesh)));
		GM = ((GameManager)GameObject.Find("Manager").GetComponent(typeof(GameManager)));
		backchallenge = GameObject.Find("BackChallenge").gameObject;
		hasNewChallenge = false;
		// Must come after the GM lookup, because the counter cases add GM's counts to m3Count.
		checkCurrentMission();
	}

	/// <summary>
	/// Channels are divided by 255f to map 0 to 255 into Unity's 0 to 1 range, giving about (1,
	/// 0.216, 0) here. The f suffix keeps the division in floating point, since integer 55/255
	/// would truncate to 0. These are public serialized fields, so values set in the Inspector
	/// replace these initializers.
	/// </summary>
	public Color vermelho = new Color(255/255f,55/255f,0/255f);
	/// <summary>
	/// About (0.275, 0.216, 0.729); the got handlers use it for the completed icon background, and
	/// animateComplete uses it in its flash.
	/// </summary>
	public Color azul = new Color(70/255f,55/255f,186/255f);
	/// <summary>
	/// About (1, 0.8, 0); showNext leaves the challenge background in this color, and
	/// animateComplete uses it in its flash.
	/// </summary>
	public Color amarelo = new Color(255/255f,204/255f,0/255f);

	/// <summary>
	/// Background whose material color animateComplete cycles and showNext sets; Start finds it by
	/// the name BackChallenge.
	/// </summary>
	public GameObject backchallenge;
	/// <summary>
	/// Cached in Start; the check methods read this game's score, level, counters and booleans from
	/// it.
	/// </summary>
	public GameManager GM;
	/// <summary>
	/// Single text line for the goal, which checkCurrentMission, the checks, animateComplete,
	/// newChallenge and showNext all overwrite.
	/// </summary>
	public TextMesh txtChallenge;


	/// <summary>
	/// Restarts music through the loader on "Music" and sets Time.timeScale back to 1. Tweens that
	/// omit ignoretimescale and the WaitForSeconds pauses in animateComplete advance only while the
	/// time scale is above zero.
	/// </summary>
	public virtual void ResumeTime() {
		((loader)GameObject.Find("Music").GetComponent(typeof(loader))).playMusic();
		Time.timeScale = 1;
	}

	/// <summary>
	/// Shows the goal for currentMission. For counter goals, the number shown is the target minus
	/// the sum of saved m3Count and GM's count, clamped at 0. With target 50, m3Count 42 and
	/// redCount 3, it shows DESTROY 5 RED; a sum of 52 shows DESTROY 0 RED instead of a negative
	/// number. A currentMission of 0 or above 36 matches no case, so only the font size changes.
	/// </summary>
	public virtual void checkCurrentMission() {
		// Reset before the switch because showNext can leave another size, such as 100 for the
		// final message.
		txtChallenge.fontSize = 130;
		int mission = PlayerPrefs.GetInt("currentMission");
		switch (mission) {
		case 1:
			txtChallenge.text = "GET A STAR";
		break;
		case 2:
			txtChallenge.text = "SCORE 10";
		break;
		case 3:
			// Declared once in case 3 and reused by later cases. A local declared in a switch
			// section is in scope for the whole switch block, and each case assigns it before
			// reading it.
			int count;
			count = PlayerPrefs.GetInt("m3Count")  + GM.redCount;
			if (50-count > 0)
				txtChallenge.text = "DESTROY " + (50-count) + " RED";
			else
				txtChallenge.text = "DESTROY 0 RED";
		break;
		case 4:
			txtChallenge.text = "GET DOUBLE POINTS";
		break;
		case 5:
			// Play-count goals use m3Count alone, because it already holds the number of finished
			// games. A fresh m3Count of 0 shows PLAY 5 GAMES.
			count = PlayerPrefs.GetInt("m3Count");
			if (5-count > 0)
				txtChallenge.text = "PLAY " + (5-count) + " GAMES";
			else
				txtChallenge.text = "PLAY 0 GAMES";
		break;
		case  6:
			// The "\n" in these strings splits the goal onto two lines of the TextMesh.
			count = PlayerPrefs.GetInt("m3Count") + GM.squareCount;
			if (50-count > 0)
				txtChallenge.text = "DESTROY " + (50-count) + " \n SQUARES";
			else
				txtChallenge.text = "DESTROY 0 \n SQUARES";
		break;
		case  7:
			txtChallenge.text = "Get Reverse";
		break;
		case  8:
			txtChallenge.text = "Reach Level 5";
		break;
		case  9:
			count = PlayerPrefs.GetInt("m3Count") + GM.slowCount;
			if (25-count > 0)
				txtChallenge.text = "DESTROY " + (25-count) + " \n IN SLOW";
			else
				txtChallenge.text = "DESTROY 0 \n IN SLOW";
		break;
		case 10:
			txtChallenge.text = "GET EXTRA LIFE";
		break;
		case 11:
			txtChallenge.text = "SCORE 30";
		break;
		case 12:
			count = PlayerPrefs.GetInt("m3Count")  + GM.blueCount;
			if (50-count > 0)
				txtChallenge.text = "DESTROY " + (50-count) + " BLUE";
			else
				txtChallenge.text = "DESTROY 0 BLUE";
		break;
		case 13:
			// Stars accumulate across games here through m3Count, unlike case 25, where
			// checkGet3Stars reads only one game's stars.
			count = PlayerPrefs.GetInt("m3Count") + GM.starCount;
			if (5-count > 0)
				txtChallenge.text = "GET " + (5-count) + " STARS";
			else
				txtChallenge.text = "GET 0 STARS";
		break;
		case 14:
			// Same counting as case 5 with target 10. If checkGet5Stars reset m3Count on
			// completion, this starts at PLAY 10 GAMES.
			count = PlayerPrefs.GetInt("m3Count");
			if (10-count > 0)
				txtChallenge.text = "PLAY " + (10-count) + " GAMES";
			else
				txtChallenge.text = "PLAY 0 GAMES";
		break;
		case 15:
			count = PlayerPrefs.GetInt("m3Count") + GM.circleCount;
			if (50-count > 0)
				txtChallenge.text = "DESTROY " + (50-count) + " \n CIRCLES";
			else
				txtChallenge.text = "DESTROY 0 \n CIRCLES";
		break;
		case 16:
			txtChallenge.text = "GET SLOW";
		break;
		case 17:
			txtChallenge.text = "REACH LEVEL 7";
		break;
		case 18:
			count = PlayerPrefs.GetInt("m3Count") + GM.masterCount;
			if (25-count > 0)
				txtChallenge.text = "DESTROY " + (25-count) + " \n IN MASTER";
			else
				txtChallenge.text = "DESTROY 0 IN \n MASTER";
		break;
		case 19:
			txtChallenge.text = "GET NO STARS";
		break;
		case 20:
			txtChallenge.text = "SCORE 50";
		break;
		case 21:
			// Red, blue and yellow counts are summed. For example, m3Count 60 plus 15, 10 and 5
			// leaves DESTROY 10.
			count = PlayerPrefs.GetInt("m3Count") + GM.redCount + GM.blueCount + GM.yellowCount;
			if (100-count > 0)
				txtChallenge.text = "DESTROY " + (100-count);
			else
				txtChallenge.text = "DESTROY 0";
		break;
		case 22:
			txtChallenge.text = "GET MASTER";
		break;
		case 23:
			txtChallenge.text = "REACH LEVEL 8";
		break;
		case 24:
			count = PlayerPrefs.GetInt("m3Count") + GM.yellowCount;
			if (50-count > 0)
				txtChallenge.text = "DESTROY " + (50-count) + " YELLOW";
			else
				txtChallenge.text = "DESTROY 0 YELLOW";
		break;
		case 25:
			txtChallenge.text = "GET 3 STARS \n IN 1 GAME";
		break;
		case 26:
			txtChallenge.text = "SCORE 60";
		break;
		case 27:
			count = PlayerPrefs.GetInt("m3Count") + GM.triangleCount;
			if (50-count > 0)
				txtChallenge.text = "DESTROY " + (50-count) + " \n TRIANGLES";
			else
				txtChallenge.text = "DESTROY 0 \n TRIANGLES";
		break;
		case 28:
			txtChallenge.text = "GET REVERSE TWICE";
		break;
		case 29:
			txtChallenge.text = "REACH LEVEL 9";
		break;
		case 30:
			count = PlayerPrefs.GetInt("m3Count") + GM.reverseCount;
			if (25-count > 0)
				txtChallenge.text = "DESTROY " + (25-count) + " \n IN REVERSE";
			else
				txtChallenge.text = "DESTROY 0 \n IN REVERSE";
		break;
		case 31:
			txtChallenge.text = "SCORE 75";
		break;
		case 32:
			// Same sum as case 21 with target 500. For example, m3Count 480 plus 8, 4 and 3 gives
			// 495 and shows DESTROY 5.
			count = PlayerPrefs.GetInt("m3Count") + GM.redCount + GM.blueCount + GM.yellowCount;
			if (500-count > 0)
				txtChallenge.text = "DESTROY " + (500-count);
			else
				txtChallenge.text = "DESTROY 0";
		break;
		case 33:
			txtChallenge.text = "REACH LEVEL 10";
		break;
		case 34:
			txtChallenge.text = "GET 3 EXTRA \n LIVES";
		break;
		case 35:
			txtChallenge.text = "SCORE 100";
		break;
		case 36:
			// After the last goal, if AppReviewed is not 1, the "Rate Faixa" object is moved to z
			// -85 and the goal text is left as it was. Only once AppReviewed is 1 does the text
			// read No New Challenge.
			if (PlayerPrefs.GetInt("AppReviewed") != 1) {
				// transform.position returns a Vector3 copy, so z is changed on a local and the
				// whole position is written back.
				Vector3 temp = GameObject.Find("Rate Faixa").transform.position;
				temp.z = -85;
				GameObject.Find("Rate Faixa").transform.position = temp;
			}
			else
				txtChallenge.text = "No New Challenge";
		break;

		}
	}
	/// <summary>
	/// Restarts the chain at GET A STAR: currentMission becomes 1, and every done flag and m3Count
	/// become 0. Each flag name must match the key its check method tests, or that goal would be
	/// judged on a different key.
	/// </summary>
	public virtual void setInitialValues() {
		PlayerPrefs.SetInt("currentMission",1);
		PlayerPrefs.SetInt("mGetStar",0);
		PlayerPrefs.SetInt("mScore10",0);
		PlayerPrefs.SetInt("mDestroy50Red",0);
		PlayerPrefs.SetInt("mGetDoublePoints",0);
		PlayerPrefs.SetInt("mPlay5Games",0);
		PlayerPrefs.SetInt("mDestroy50Squares",0);
		PlayerPrefs.SetInt("mGetReverse",0);
		PlayerPrefs.SetInt("mReachLevel5",0);
		PlayerPrefs.SetInt("mDestroy25Slow",0);
		PlayerPrefs.SetInt("mGetExtraLife",0);
		PlayerPrefs.SetInt("mScore30",0);
		PlayerPrefs.SetInt("mDestroy50Blue",0);
		PlayerPrefs.SetInt("mGet5Stars",0);
		PlayerPrefs.SetInt("mPlay10Games",0);
		PlayerPrefs.SetInt("mDestroy50Circles",0);
		PlayerPrefs.SetInt("mGetSlow",0);
		PlayerPrefs.SetInt("mReachLevel7",0);
		PlayerPrefs.SetInt("mDestroy25Master",0);
		PlayerPrefs.SetInt("mGetNoStar",0);
		PlayerPrefs.SetInt("mScore50",0);
		PlayerPrefs.SetInt("mDestroy100",0);
		PlayerPrefs.SetInt("mGetMaster",0);
		PlayerPrefs.SetInt("mReachLevel8",0);
		PlayerPrefs.SetInt("mDestroy50Yellow",0);
		PlayerPrefs.SetInt("mGet3Stars",0);
		PlayerPrefs.SetInt("mScore60",0);
		PlayerPrefs.SetInt("mDestroy50Triangles",0);
		PlayerPrefs.SetInt("mGetReverse2",0);
		PlayerPrefs.SetInt("mReachLevel9",0);
		PlayerPrefs.SetInt("mDestroy25Reverse",0);
		PlayerPrefs.SetInt("mScore75",0);
		PlayerPrefs.SetInt("mDestroy500",0);
		PlayerPrefs.SetInt("mReachLevel10",0);
		PlayerPrefs.SetInt("mExtraLife3",0);
		PlayerPrefs.SetInt("mScore100",0);

		// m3Count is the single counter shared by every multi-game goal. Starting at 0 lets the
		// first counter goal count from nothing.
		PlayerPrefs.SetInt("m3Count",0);
	}
	/// <summary>
	/// Only the check for the active step is evaluated per call, so each goal is judged alone. Step
	/// 36 skips any check and raises GameOver with the animateGameOver handler instead of
	/// bringMission. Any value outside 1 to 36 does nothing, so this method raises no game-over
	/// panel then.
	/// </summary>
	public virtual void checkMissions() {
		int mission= PlayerPrefs.GetInt("currentMission");
		switch (mission) {
		case 1:
			checkGetStar();
			break;
		case 2:
			checkScore10();
			break;
		case 3:
			checkDestroy50Red();
			break;
		case 4:	
			checkDoublePoints();
			break;
		case 5:	
			checkPlay5Games();
			break;
		case 6:	
			checkDestroy50Squares();
			break;
		case 7:	
			checkGetReverse();
			break;
		case 8:	
			checkReachLevel5();
			break;
		case 9:	
			checkDestroy25Slow();
			break;
		case 10:	
			checkExtraLife();
			break;
		case 11:	
			checkScore30();
			break;
		case 12:	
			checkDestroy50Blue();
			break;
		case 13:	
			checkGet5Stars();
			break;
		case 14:	
			checkPlay10Games();
			break;
		case 15:	
			checkDestroy50Circles();
			break;
		case 16:	
			checkGetSlow();
			break;
		case 17:	
			checkReachLevel7();
			break;
		case 18:	
			checkDestroy25Master();
			break;
		case 19:	
			checkGetNoStar();
			break;
		case 20:	
			checkScore50();
			break;
		case 21:	
			checkDestroy100();
			break;
		case 22:	
			checkGetMaster();
			break;
		case 23:	
			checkReachLevel8();
			break;
		case 24:	
			checkDestroy50Yellow();
			break;
		case 25:	
			checkGet3Stars();
			break;
		case 26:	
			checkScore60();
			break;
		case 27:	
			checkDestroy50Triangles();
			break;
		case 28:	
			checkGetReverse2();
			break;
		case 29:	
			checkReachLevel9();
			break;
		case 30:	
			checkDestroy25Reverse();
			break;
		case 31:	
			checkScore75();
			break;
		case 32:	
			checkDestroy500();
			break;
		case 33:	
			checkReachLevel10();
			break;
		case 34:	
			checkGetExtraLife3();
			break;
		case 35:	
			checkScore100();
			break;
		case 36:
			callGameOver();
			break;
		}
	}
	// CALL GAME OVER ANIMATION
	public virtual void callGameOver() {
		// iTween sends onComplete to the tweened object unless another target is given, so
		// animateGameOver is looked up on the GameOver object, not on this component.
		// ignoretimescale lets the 1 s rise to y 20 run even when Time.timeScale is 0.
		GameObject gameover = GameObject.Find("GameOver").gameObject;
		Hashtable hash = new Hashtable();
		hash.Add("y", 20);
		hash.Add("time", 1);
		hash.Add("easetype", "easeOutBack");
		hash.Add("ignoretimescale",true);
		hash.Add("onComplete","animateGameOver");
		iTween.MoveTo(gameover, hash);
	}
	// CALL GAME OVER ANIMATION
	public virtual void callGameOver2() {
		// Same rise as callGameOver but ends in bringMission on GameOver. Unmet checks use this
		// one, while callGameOver follows a completed goal through backDown, and also runs at step
		// 36.
		GameObject gameover = GameObject.Find("GameOver").gameObject;
		Hashtable hash = new Hashtable();
		hash.Add("y", 20);
		hash.Add("time", 1);
		hash.Add("easetype", "easeOutBack");
		hash.Add("ignoretimescale",true);
		hash.Add("onComplete","bringMission");
		iTween.MoveTo(gameover, hash);
		
	}
	// ANIMATE COMPLETE
	public virtual IEnumerator animateComplete(string nextChallenge, int size) {
		// Runs about 1.9 s of scaled time: 0.5 s before the text, then seven 0.2 s steps that
		// cycle vermelho, amarelo and azul twice and end on white. WaitForSeconds counts scaled
		// time, so with Time.timeScale at 0 the coroutine stays at its current wait.
		yield return new WaitForSeconds(0.5f);
		txtChallenge.fontSize = 130;
		txtChallenge.text = "CONGRATULATIONS!";
		yield return new WaitForSeconds(0.2f);
		backchallenge.renderer.material.color = vermelho;
		yield return new WaitForSeconds(0.2f);
		backchallenge.renderer.material.color = amarelo;
		yield return new WaitForSeconds(0.2f);
		backchallenge.renderer.material.color = azul;
		yield return new WaitForSeconds(0.2f);
		backchallenge.renderer.material.color = vermelho;
		yield return new WaitForSeconds(0.2f);
		backchallenge.renderer.material.color = amarelo;
		yield return new WaitForSeconds(0.2f);
		backchallenge.renderer.material.color = azul;
		yield return new WaitForSeconds(0.2f);
		backchallenge.renderer.material.color = Color.white;
		// The next goal's text and size are saved to PlayerPrefs so showNext can read them back
		// later in newChallenge.
		PlayerPrefs.SetString("nextChallenge",nextChallenge);
		PlayerPrefs.SetInt("nextSize",size);
		// Set just before backDown, so newChallenge takes the new-challenge branch once the
		// celebration has run to this point.
		hasNewChallenge = true;
		// backDown lowers this panel and its onComplete calls callGameOver, which hands off to the
		// GameOver object.
		backDown();
	}

	/// <summary>
	/// Set only by animateComplete and cleared by Start and showNext. It is not persisted, so it
	/// lasts only for this scene instance.
	/// </summary>
	public bool hasNewChallenge;
	// NEW CHALLENGE ANIMATION
	public virtual void newChallenge() {
		// With a pending challenge, the icon is set to the opposite of the got handlers' state:
		// white background and half alpha. NEW CHALLENGE is shown, the panel rises to y -55 after
		// 0.5 s, and then showNext reveals the stored goal. Without one, steps up to 35 get a
		// shorter 0.5 s rise and then backDownLoad2. A higher step skips the panel and restarts at
		// once.
		if (hasNewChallenge) {
			GameObject.Find("BackIconChallenge").renderer.material.color = Color.white;
			// material.color returns a Color copy, so alpha is changed on a local and assigned
			// back.
			Color iconColor = GameObject.Find("IconChallenge").renderer.material.color;
			iconColor.a = 0.5f;
			GameObject.Find("IconChallenge").renderer.material.color = iconColor;
			txtChallenge.text = "NEW CHALLENGE";
			Hashtable hash = new Hashtable();
			hash.Add("y", -55);
			hash.Add("time", 1);
			hash.Add("delay",0.5f);
			hash.Add("easetype", "easeOutBack");
			hash.Add("onComplete","showNext");
			// No ignoretimescale here, so this rise and the rest of the chain move only while
			// Time.timeScale is above zero.
			iTween.MoveTo(gameObject, hash);
		}
		else {
			int currentMission = PlayerPrefs.GetInt("currentMission");
			// Only currentMission above 35 skips the panel. That is reached once checkScore100 has
			// set it to 36 and no new challenge is pending.
			if (currentMission <= 35) {

				Hashtable hash2 = new Hashtable();
				hash2.Add("y", -55);
				hash2.Add("time", 0.5f);
				hash2.Add("delay",0.5f);
				hash2.Add("easetype", "easeOutBack");
				hash2.Add("onComplete","backDownLoad2");
				iTween.MoveTo(gameObject, hash2);
			} else {
				loadScene();
			}

		}

	}
	// SHOW NEXT CHALLENGE
	public virtual void showNext() {
		// Reads back what animateComplete stored. If nothing was stored, GetInt returns its
		// default of 0 and the font size becomes 0.
		txtChallenge.fontSize = PlayerPrefs.GetInt("nextSize");
		txtChallenge.text = PlayerPrefs.GetString("nextChallenge");
		backchallenge.renderer.material.color = amarelo;
		hasNewChallenge = false;
		// Clearing the flag before lowering means a later newChallenge call in this scene takes
		// the short branch.
		backDownLoad();
	}
	// BACK DOWN LOAD SCENE
	public virtual void backDownLoad() {
		// Holds the revealed goal for a 1 s delay, lowers the panel to y -205 over 1 s, then calls
		// loadScene. That is about 2 s from showNext to restart.
		Hashtable hash = new Hashtable();
		hash.Add("y", -205);
		hash.Add("time", 1);
		hash.Add("delay", 1);
		hash.Add("easetype", "easeInBack");
		hash.Add("onComplete", "loadScene");
		iTween.MoveTo(gameObject, hash);
	}
	// BACK DOWN LOAD SCENE
	public virtual void backDownLoad2() {
		// Same lowering as backDownLoad but with a 0.5 s delay, about 1.5 s to restart, because no
		// new goal needs reading.
		Hashtable hash = new Hashtable();
		hash.Add("y", -205);
		hash.Add("time", 1);
		hash.Add("delay", 0.5f);
		hash.Add("easetype", "easeInBack");
		hash.Add("onComplete", "loadScene");
		iTween.MoveTo(gameObject, hash);
	}
	// LOAD NEXT SCENE
	public virtual void loadScene() {
		// GameManager is found by name again rather than through GM. Its restart coroutine runs on
		// this component, so it stops if this object is disabled or destroyed before it finishes.
		StartCoroutine(((GameManager)GameObject.Find("Manager").GetComponent(typeof(GameManager))).restart());
	}
	// BACK DOWN GAME OVER
	public virtual void backDown() {
		// Lowers the panel after the celebration: a 0.5 s delay, then a 0.7 s move to y -205. The
		// tweened object is this one, so onComplete calls callGameOver on this component.
		Hashtable hash = new Hashtable();
		hash.Add("y", -205);
		hash.Add("time", 0.7f);
		hash.Add("easetype", "easeInBack");
		hash.Add("delay",0.5f);
		hash.Add("onComplete","callGameOver");
		iTween.MoveTo(gameObject, hash);
	}
	// SOUND MISSION
	public virtual void soundMission() {
		// Plays only when GameSettings.soundOn is set; the AudioSource on SoundMission is reached
		// through the legacy audio shortcut.
		if (((GameSettings)GameObject.Find("GameSettings").GetComponent(typeof(GameSettings))).soundOn)
			GameObject.Find("SoundMission").GetComponent(typeof(AudioSource)).audio.Play();
	}
	/// <summary>
	/// Every check method follows one pattern. If its done flag is already 1 it does nothing. If
	/// the goal is met, it sets the flag, advances currentMission by one and raises the panel
	/// ignoring timescale, and the matching "got" handler continues. Otherwise it runs the regular
	/// game-over path.
	/// </summary>
	public virtual void checkGetStar(){
		if(PlayerPrefs.GetInt("mGetStar") == 0) {
			// Any star in this game meets the goal; starCount is read from GM and is not carried
			// over in m3Count.
			if (GM.starCount >= 1) {
				// The flag and the next challenge are saved before the animation, so a quit during
				// the celebration still counts the challenge as done and moves the chain on.
				PlayerPrefs.SetInt("mGetStar", 1);
				PlayerPrefs.SetInt("currentMission", 2);
				Hashtable hash = new Hashtable();
				hash.Add("y", -55);
				hash.Add("time", 0.8f);
				hash.Add("easetype", "easeOutBack");
				hash.Add("ignoretimescale",true);
				// The tween targets this gameObject, so the got handler named here must exist on
				// this component. The same holds for every check method.
				hash.Add("onComplete","gotStar");
				iTween.MoveTo(gameObject, hash);
			} else {
				callGameOver2();
			}
		}

	}
	
	/// <summary>
	/// Every "got" handler follows one pattern. It plays the jingle and reports the completion to
	/// "DataSender" by message name. It lights the icon in blue at full alpha and starts the
	/// celebration with the next goal's text.
	/// </summary>
	public virtual void gotStar() {
		soundMission();
		// SendMessage needs a method named mStar on a component of DataSender; with Unity's
		// default options a missing receiver logs an error. Some message names differ from the
		// flag names, as here with mGetStar.
		GameObject.Find("DataSender").SendMessage("mStar");
		GameObject.Find("BackIconChallenge").renderer.material.color = azul;
		Color iconColor = GameObject.Find("IconChallenge").renderer.material.color;
		iconColor.a = 1;
		GameObject.Find("IconChallenge").renderer.material.color = iconColor;
		// PunchScale shakes the icon background by 0.1 in x and y for 0.5 s and returns it to its
		// scale.
		iTween.PunchScale(GameObject.Find("BackIconChallenge").gameObject, new Hashtable{{"x",0.1f},{"y",0.1f},{"time",0.5f}});
		// The text repeats case 2 of checkCurrentMission, so changing the wording of a goal means
		// changing both places, and the same holds for every got handler.
		StartCoroutine(animateComplete("SCORE 10", 130));		
	}
	public virtual void checkScore10(){
		if(PlayerPrefs.GetInt("mScore10") == 0) {
			// getScore is this game's score, so the 10 points must come in one game; nothing
			// carries over.
			if (GM.getScore() >= 10) {
				PlayerPrefs.SetInt("mScore10", 1);
				PlayerPrefs.SetInt("currentMission", 3);
				Hashtable hash = new Hashtable();
				hash.Add("y", -55);
				hash.Add("time", 0.8f);
				hash.Add("easetype", "easeOutBack");
				hash.Add("ignoretimescale",true);
				hash.Add("onComplete","gotScore10");
				iTween.MoveTo(gameObject, hash);
			} else {
				callGameOver2();
			}
		}
		
	}
	
	public virtual void gotScore10() {
		soundMission();
		GameObject.Find("DataSender").SendMessage("mScore10");
		GameObject.Find("BackIconChallenge").renderer.material.color = azul;
		Color iconColor = GameObject.Find("IconChallenge").renderer.material.color;
		iconColor.a = 1;
		GameObject.Find("IconChallenge").renderer.material.color = iconColor;
		iTween.PunchScale(GameObject.Find("BackIconChallenge").gameObject, new Hashtable{{"x",0.1f},{"y",0.1f},{"time",0.5f}});	
		
		// Size 130 matches the size checkCurrentMission uses for every goal.
		StartCoroutine(animateComplete("DESTROY 50 RED", 130));		
	}
	public virtual void checkDestroy50Red(){
		// count joins saved m3Count with this game's redCount before the flag is tested. With
		// m3Count 42 and redCount 3, count is 45: the panel shows DESTROY 5 RED and 45 is saved.
		// With redCount 7 in the next game, count is 52, so the goal completes.
		int count = PlayerPrefs.GetInt("m3Count")  + GM.redCount;
		if(PlayerPrefs.GetInt("mDestroy50Red") == 0) {
			if (count >= 50) {
				// Shows the full goal rather than a remaining count while the panel rises to
				// celebrate.
				txtChallenge.text = "DESTROY 50 RED";
				PlayerPrefs.SetInt("mDestroy50Red", 1);
				PlayerPrefs.SetInt("currentMission", 4);
				Hashtable hash = new Hashtable();
				hash.Add("y", -55);
				hash.Add("time", 0.8f);
				hash.Add("easetype", "easeOutBack");
				hash.Add("ignoretimescale",true);
				hash.Add("onComplete","gotDestroy50Red");
				iTween.MoveTo(gameObject, hash);
				// Resetting on completion lets the next counter goal start from 0. Steps between
				// counter goals never write m3Count, so it stays 0 through them.
				PlayerPrefs.SetInt("m3Count", 0);
			} else {
				callGameOver2();
				// The remaining count is shown after callGameOver2 starts; the tween only begins
				// moving later, so GameOver arrives with the updated text.
				txtChallenge.text = "DESTROY " + (50-count) + " RED";
				// The sum is saved, not redCount alone, which carries progress into the next game.
				PlayerPrefs.SetInt("m3Count", count);
			}
		}
		
	}
	
	public virtual void gotDestroy50Red() {
		soundMission();
		// This message name matches the flag name, unlike mStar and mDoublePoints.
		GameObject.Find("DataSender").SendMessage("mDestroy50Red");
		GameObject.Find("BackIconChallenge").renderer.material.color = azul;
		Color iconColor = GameObject.Find("IconChallenge").renderer.material.color;
		iconColor.a = 1;
		GameObject.Find("IconChallenge").renderer.material.color = iconColor;
		iTween.PunchScale(GameObject.Find("BackIconChallenge").gameObject, new Hashtable{{"x",0.1f},{"y",0.1f},{"time",0.5f}});	
		StartCoroutine(animateComplete("GET DOUBLE POINTS", 130));		
	}
	/// <summary>
	/// Tests GM.gotDoublePoints, a boolean for this game; nothing carries between games.
	/// </summary>
	public virtual void checkDoublePoints(){
		if(PlayerPrefs.GetInt("mGetDoublePoints") == 0) {
			if (GM.gotDoublePoints) {
				PlayerPrefs.SetInt("mGetDoublePoints", 1);
				PlayerPrefs.SetInt("currentMission", 5);
				Hashtable hash = new Hashtable();
				hash.Add("y", -55);
				hash.Add("time", 0.8f);
				hash.Add("easetype", "easeOutBack");
				hash.Add("ignoretimescale",true);
				hash.Add("onComplete","gotDoublePoints");
				iTween.MoveTo(gameObject, hash);
			} else {
				callGameOver2();
			}
		}
		
	}
	
	public virtual void gotDoublePoints() {
		soundMission();
		// Named mDoublePoints, while the flag is mGetDoublePoints.
		GameObject.Find("DataSender").SendMessage("mDoublePoints");
		GameObject.Find("BackIconChallenge").renderer.material.color = azul;
		Color iconColor = GameObject.Find("IconChallenge").renderer.material.color;
		iconColor.a = 1;
		GameObject.Find("IconChallenge").renderer.material.color = iconColor;
		iTween.PunchScale(GameObject.Find("BackIconChallenge").gameObject, new Hashtable{{"x",0.1f},{"y",0.1f},{"time",0.5f}});	
		StartCoroutine(animateComplete("PLAY 5 GAMES", 130));		
	}
	/// <summary>
	/// Each call counts one game by adding 1 to m3Count; GM is not read. From m3Count 3, count
	/// becomes 4, the text reads PLAY 1 Games and 4 is saved. The next call makes 5 and completes.
	/// </summary>
	public virtual void checkPlay5Games(){
		if(PlayerPrefs.GetInt("mPlay5Games") == 0) {
			int count = PlayerPrefs.GetInt("m3Count");
			count = count + 1;
			if (count >= 5) {
				PlayerPrefs.SetInt("mPlay5Games", 1);
				PlayerPrefs.SetInt("currentMission", 6);
				// Here the reset comes before the tween, unlike the destroy goals. Both happen in
				// the same call, so the order has no effect.
				PlayerPrefs.SetInt("m3Count", 0);
				Hashtable hash = new Hashtable();
				hash.Add("y", -55);
				hash.Add("time", 0.8f);
				hash.Add("easetype", "easeOutBack");
				hash.Add("ignoretimescale",true);
				hash.Add("onComplete","gotPlay5Games");
				iTween.MoveTo(gameObject, hash);
			} else {
				callGameOver2();
				txtChallenge.text = "PLAY " + (5-count) + " Games";
				PlayerPrefs.SetInt("m3Count", count);
			}
		}
		
	}
	
	public virtual void gotPlay5Games() {
		soundMission();
		GameObject.Find("DataSender").SendMessage("mPlay5Games");
		GameObject.Find("BackIconChallenge").renderer.material.color = azul;
		Color iconColor = GameObject.Find("IconChallenge").renderer.material.color;
		iconColor.a = 1;
		GameObject.Find("IconChallenge").renderer.material.color = iconColor;
		iTween.PunchScale(GameObject.Find("BackIconChallenge").gameObject, new Hashtable{{"x",0.1f},{"y",0.1f},{"time",0.5f}});	
		// The two-line goal text matches case 6 of checkCurrentMission.
		StartCoroutine(animateComplete("DESTROY 50 \n SQUARES", 130));		
	}
	
	public virtual void checkDestroy50Squares(){
		// Squares use the same accumulation with GM.squareCount. With m3Count 0 and squareCount
		// 20, count is 20, the text shows DESTROY 30 SQUARES and 20 is saved.
		int count = PlayerPrefs.GetInt("m3Count")  + GM.squareCount;
		if(PlayerPrefs.GetInt("mDestroy50Squares") == 0) {
			if (count >= 50) {
				txtChallenge.text = "DESTROY 50 \n SQUARES";
				PlayerPrefs.SetInt("mDestroy50Squares", 1);
				PlayerPrefs.SetInt("currentMission", 7);
				Hashtable hash = new Hashtable();
				hash.Add("y", -55);
				hash.Add("time", 0.8f);
				hash.Add("easetype", "easeOutBack");
				hash.Add("ignoretimescale",true);
				hash.Add("onComplete","gotDestroy50Squares");
				iTween.MoveTo(gameObject, hash);
				// m3Count returns to 0, and it stays there through steps 7 and 8 until
				// checkDestroy25Slow adds to it.
				PlayerPrefs.SetInt("m3Count", 0);
			} else {
				callGameOver2();
				txtChallenge.text = "DESTROY " + (50-count) + " \n SQUARES";
				PlayerPrefs.SetInt("m3Count", count);
			}
		}
		
	}
	
	public virtual void gotDestroy50Squares() {
		soundMission();
		GameObject.Find("DataSender").SendMessage("mDestroy50Squares");
		GameObject.Find("BackIconChallenge").renderer.material.color = azul;
		Color iconColor = GameObject.Find("IconChallenge").renderer.material.color;
		iconColor.a = 1;
		GameObject.Find("IconChallenge").renderer.material.color = iconColor;
		iTween.PunchScale(GameObject.Find("BackIconChallenge").gameObject, new Hashtable{{"x",0.1f},{"y",0.1f},{"time",0.5f}});	
		StartCoroutine(animateComplete("GET REVERSE", 130));		
	}
	public virtual void checkGetReverse(){
		if(PlayerPrefs.GetInt("mGetReverse") == 0) {
			// GM.gotReverse is a boolean for this game only.
			if (GM.gotReverse) {
				PlayerPrefs.SetInt("mGetReverse", 1);
				PlayerPrefs.SetInt("currentMission", 8);
				Hashtable hash = new Hashtable();
				hash.Add("y", -55);
				hash.Add("time", 0.8f);
				hash.Add("easetype", "easeOutBack");
				hash.Add("ignoretimescale",true);
				hash.Add("onComplete","gotReverse");
				iTween.MoveTo(gameObject, hash);
			} else {
				callGameOver2();
			}
		}
		
	}
	
	public virtual void gotReverse() {
		soundMission();
		GameObject.Find("DataSender").SendMessage("mGetReverse");
		GameObject.Find("BackIconChallenge").renderer.material.color = azul;
		Color iconColor = GameObject.Find("IconChallenge").renderer.material.color;
		iconColor.a = 1;
		GameObject.Find("IconChallenge").renderer.material.color = iconColor;
		iTween.PunchScale(GameObject.Find("BackIconChallenge").gameObject, new Hashtable{{"x",0.1f},{"y",0.1f},{"time",0.5f}});	
		// The next goal is step 8, checked against getLevel in checkReachLevel5.
		StartCoroutine(animateComplete("REACH LEVEL 5", 130));		
	}
	public virtual void checkReachLevel5(){
		if(PlayerPrefs.GetInt("mReachLevel5") == 0) {
			// The level must be reached within this game; any level of 5 or above counts.
			if (GM.getLevel() >= 5) {
				PlayerPrefs.SetInt("mReachLevel5", 1);
				PlayerPrefs.SetInt("currentMission", 9);
				Hashtable hash = new Hashtable();
				hash.Add("y", -55);
				hash.Add("time", 0.8f);
				hash.Add("easetype", "easeOutBack");
				hash.Add("ignoretimescale",true);
				hash.Add("onComplete","gotReachLevel5");
				iTween.MoveTo(gameObject, hash);
			} else {
				callGameOver2();
			}
		}
		
	}
	
	public virtual void gotReachLevel5() {
		soundMission();
		GameObject.Find("DataSender").SendMessage("mReachLevel5");
		GameObject.Find("BackIconChallenge").renderer.material.color = azul;
		Color iconColor = GameObject.Find("IconChallenge").renderer.material.color;
		iconColor.a = 1;
		GameObject.Find("IconChallenge").renderer.material.color = iconColor;
		iTween.PunchScale(GameObject.Find("BackIconChallenge").gameObject, new Hashtable{{"x",0.1f},{"y",0.1f},{"time",0.5f}});	
		// The next goal is a counter goal with target 25 instead of 50.
		StartCoroutine(animateComplete("DESTROY 25 \n IN SLOW", 130));		
	}
	public virtual void checkDestroy25Slow(){
		// With m3Count 20 and slowCount 6, count is 26, which meets the target of 25 and
		// completes. With slowCount 4, count is 24, which shows DESTROY 1 IN SLOW and saves 24.
		int count = PlayerPrefs.GetInt("m3Count")  + GM.slowCount;
		if(PlayerPrefs.GetInt("mDestroy25Slow") == 0) {
			if (count >= 25) {
				txtChallenge.text = "DESTROY 25 \n IN SLOW";
				PlayerPrefs.SetInt("mDestroy25Slow", 1);
				PlayerPrefs.SetInt("currentMission", 10);
				Hashtable hash = new Hashtable();
				hash.Add("y", -55);
				hash.Add("time", 0.8f);
				hash.Add("easetype", "easeOutBack");
				hash.Add("ignoretimescale",true);
				hash.Add("onComplete","gotDestroy25Slow");
				iTween.MoveTo(gameObject, hash);
				PlayerPrefs.SetInt("m3Count", 0);
			} else {
				callGameOver2();
				txtChallenge.text = "DESTROY " + (25-count) + " \n IN SLOW";
				PlayerPrefs.SetInt("m3Count", count);
			}
		}
		
	}
	
	public virtual void gotDestroy25Slow() {
		soundMission();
		GameObject.Find("DataSender").SendMessage("mDestroy25Slow");
		GameObject.Find("BackIconChallenge").renderer.material.color = azul;
		Color iconColor = GameObject.Find("IconChallenge").renderer.material.color;
		iconColor.a = 1;
		GameObject.Find("IconChallenge").renderer.material.color = iconColor;
		iTween.PunchScale(GameObject.Find("BackIconChallenge").gameObject, new Hashtable{{"x",0.1f},{"y",0.1f},{"time",0.5f}});	
		StartCoroutine(animateComplete("GET EXTRA LIFE", 130));		
	}
	public virtual void checkExtraLife(){
		if(PlayerPrefs.GetInt("mGetExtraLife") == 0) {
			// GM.gotExtraLife is tested as a boolean for this game.
			if (GM.gotExtraLife) {
				PlayerPrefs.SetInt("mGetExtraLife", 1);
				PlayerPrefs.SetInt("currentMission", 11);
				Hashtable hash = new Hashtable();
				hash.Add("y", -55);
				hash.Add("time", 0.8f);
				hash.Add("easetype", "easeOutBack");
				hash.Add("ignoretimescale",true);
				hash.Add("onComplete","gotExtraLife");
				iTween.MoveTo(gameObject, hash);
			} else {
				callGameOver2();
			}
		}		
	}
	
	public virtual void gotExtraLife() {
		soundMission();
		// Named mExtraLife, while the flag is mGetExtraLife.
		GameObject.Find("DataSender").SendMessage("mExtraLife");
		GameObject.Find("BackIconChallenge").renderer.material.color = azul;
		Color iconColor = GameObject.Find("IconChallenge").renderer.material.color;
		iconColor.a = 1;
		GameObject.Find("IconChallenge").renderer.material.color = iconColor;
		iTween.PunchScale(GameObject.Find("BackIconChallenge").gameObject, new Hashtable{{"x",0.1f},{"y",0.1f},{"time",0.5f}});	
		StartCoroutine(animateComplete("SCORE 30", 130));		
	}
	public virtual void checkScore30(){
		if(PlayerPrefs.GetInt("mScore30") == 0) {
			// Looks up GameManager on "Manager" again instead of using GM, which Start cached from
			// the same lookup.
			if (((GameManager)GameObject.Find("Manager").GetComponent(typeof(GameManager))).getScore() >= 30) {
				PlayerPrefs.SetInt("mScore30", 1);
				PlayerPrefs.SetInt("currentMission", 12);
				Hashtable hash = new Hashtable();
				hash.Add("y", -55);
				hash.Add("time", 0.8f);
				hash.Add("easetype", "easeOutBack");
				hash.Add("ignoretimescale",true);
				hash.Add("onComplete","gotScore30");
				iTween.MoveTo(gameObject, hash);
			} else {
				callGameOver2();
			}
		}
		
	}
	
	public virtual void gotScore30() {
		soundMission();
		GameObject.Find("DataSender").SendMessage("mScore30");
		GameObject.Find("BackIconChallenge").renderer.material.color = azul;
		Color iconColor = GameObject.Find("IconChallenge").renderer.material.color;
		iconColor.a = 1;
		GameObject.Find("IconChallenge").renderer.material.color = iconColor;
		iTween.PunchScale(GameObject.Find("BackIconChallenge").gameObject, new Hashtable{{"x",0.1f},{"y",0.1f},{"time",0.5f}});	
		StartCoroutine(animateComplete("DESTROY 50 BLUE", 130));		
	}
	public virtual void checkDestroy50Blue(){
		// The blue goal follows the red one's pattern with GM.blueCount and a target of 50.
		int count = PlayerPrefs.GetInt("m3Count")  + GM.blueCount;
		if(PlayerPrefs.GetInt("mDestroy50Blue") == 0) {
			if (count >= 50) {
				txtChallenge.text = "DESTROY 50 BLUE";
				PlayerPrefs.SetInt("mDestroy50Blue", 1);
				PlayerPrefs.SetInt("currentMission", 13);
				Hashtable hash = new Hashtable();
				hash.Add("y", -55);
				hash.Add("time", 0.8f);
				hash.Add("easetype", "easeOutBack");
				hash.Add("ignoretimescale",true);
				hash.Add("onComplete","gotDestroy50Blue");
				iTween.MoveTo(gameObject, hash);
				PlayerPrefs.SetInt("m3Count", 0);
			} else {
				callGameOver2();
				txtChallenge.text = "DESTROY " + (50-count) + " BLUE";
				PlayerPrefs.SetInt("m3Count", count);
			}
		}
		
	}
	
	public virtual void gotDestroy50Blue() {
		soundMission();
		GameObject.Find("DataSender").SendMessage("mDestroy50Blue");
		GameObject.Find("BackIconChallenge").renderer.material.color = azul;
		Color iconColor = GameObject.Find("IconChallenge").renderer.material.color;
		iconColor.a = 1;
		GameObject.Find("IconChallenge").renderer.material.color = iconColor;
		iTween.PunchScale(GameObject.Find("BackIconChallenge").gameObject, new Hashtable{{"x",0.1f},{"y",0.1f},{"time",0.5f}});	
		StartCoroutine(animateComplete("GET 5 STARS", 130));		
	}
	public virtual void checkGet5Stars(){
		// Stars add up across games. With m3Count 2 and starCount 3, count is 5, which completes
		// exactly at the target because the test is >=.
		int count = PlayerPrefs.GetInt("m3Count") + GM.starCount;
		if(PlayerPrefs.GetInt("mGet5Stars") == 0) {
			if (count >= 5) {
				txtChallenge.text = "GET 5 STARS";
				PlayerPrefs.SetInt("mGet5Stars", 1);
				PlayerPrefs.SetInt("currentMission", 14);
				Hashtable hash = new Hashtable();
				hash.Add("y", -55);
				hash.Add("time", 0.8f);
				hash.Add("easetype", "easeOutBack");
				hash.Add("ignoretimescale",true);
				hash.Add("onComplete","got5Stars");
				iTween.MoveTo(gameObject, hash);
				// The reset leaves m3Count at 0, so checkPlay10Games counts its games from zero.
				PlayerPrefs.SetInt("m3Count", 0);
			} else {
				callGameOver2();
				txtChallenge.text = "GET " + (5-count) + " STARS";
				PlayerPrefs.SetInt("m3Count", count);
			}
		}
		
	}
	
	public virtual void got5Stars() {
		soundMission();
		// Named mGet5Stars, the same as its flag.
		GameObject.Find("DataSender").SendMessage("mGet5Stars");
		GameObject.Find("BackIconChallenge").renderer.material.color = azul;
		Color iconColor = GameObject.Find("IconChallenge").renderer.material.color;
		iconColor.a = 1;
		GameObject.Find("IconChallenge").renderer.material.color = iconColor;
		iTween.PunchScale(GameObject.Find("BackIconChallenge").gameObject, new Hashtable{{"x",0.1f},{"y",0.1f},{"time",0.5f}});	
		StartCoroutine(animateComplete("PLAY 10 GAMES", 130));		
	}
	public virtual void checkPlay10Games(){
		if(PlayerPrefs.GetInt("mPlay10Games") == 0) {
			// Same counting as checkPlay5Games with target 10. Ten calls at step 14 complete it,
			// each raising the count by one.
			int count = PlayerPrefs.GetInt("m3Count");
			count = count + 1;
			if (count >= 10) {
				PlayerPrefs.SetInt("mPlay10Games", 1);
				PlayerPrefs.SetInt("currentMission", 15);
				PlayerPrefs.SetInt("m3Count", 0);
				Hashtable hash = new Hashtable();
				hash.Add("y", -55);
				hash.Add("time", 0.8f);
				hash.Add("easetype", "easeOutBack");
				hash.Add("ignoretimescale",true);
				hash.Add("onComplete","gotPlay10Games");
				iTween.MoveTo(gameObject, hash);
			} else {
				// The text is set before callGameOver2 here. The tween only starts in this call,
				// so either order leaves the text in place before bringMission runs.
				txtChallenge.text = "PLAY " + (10-count) + " Games";
				callGameOver2();
				PlayerPrefs.SetInt("m3Count", count);
			}
		}
		
	}
	
	public virtual void gotPlay10Games() {
		soundMission();
		GameObject.Find("DataSender").SendMessage("mPlay10Games");
		GameObject.Find("BackIconChallenge").renderer.material.color = azul;
		Color iconColor = GameObject.Find("IconChallenge").renderer.material.color;
		iconColor.a = 1;
		GameObject.Find("IconChallenge").renderer.material.color = iconColor;
		iTween.PunchScale(GameObject.Find("BackIconChallenge").gameObject, new Hashtable{{"x",0.1f},{"y",0.1f},{"time",0.5f}});	
		StartCoroutine(animateComplete("DESTROY 50 \n CIRCLES", 130));		
	}
	public virtual void checkDestroy50Circles(){
		// Circles use GM.circleCount toward 50. With m3Count 45 and circleCount 5, count is 50 and
		// completes.
		int count = PlayerPrefs.GetInt("m3Count")  + GM.circleCount;
		if(PlayerPrefs.GetInt("mDestroy50Circles") == 0) {
			if (count >= 50) {
				txtChallenge.text = "DESTROY 50 \n CIRCLES";
				PlayerPrefs.SetInt("mDestroy50Circles", 1);
				PlayerPrefs.SetInt("currentMission", 16);
				Hashtable hash = new Hashtable();
				hash.Add("y", -55);
				hash.Add("time", 0.8f);
				hash.Add("easetype", "easeOutBack");
				hash.Add("ignoretimescale",true);
				hash.Add("onComplete","gotDestroy50Circles");
				iTween.MoveTo(gameObject, hash);
				PlayerPrefs.SetInt("m3Count", 0);
			} else {
				callGameOver2();
				txtChallenge.text = "DESTROY " + (50-count) + " \n CIRCLES";
				PlayerPrefs.SetInt("m3Count", count);
			}
		}
		
	}
	
	public virtual void gotDestroy50Circles() {
		soundMission();
		GameObject.Find("DataSender").SendMessage("mDestroy50Circles");
		GameObject.Find("BackIconChallenge").renderer.material.color = azul;
		Color iconColor = GameObject.Find("IconChallenge").renderer.material.color;
		iconColor.a = 1;
		GameObject.Find("IconChallenge").renderer.material.color = iconColor;
		iTween.PunchScale(GameObject.Find("BackIconChallenge").gameObject, new Hashtable{{"x",0.1f},{"y",0.1f},{"time",0.5f}});	
		StartCoroutine(animateComplete("GET SLOW", 130));		
	}
	public virtual void checkGetSlow(){
		if(PlayerPrefs.GetInt("mGetSlow") == 0) {
			// GM.gotSlow is a boolean for this game only.
			if (GM.gotSlow) {
				PlayerPrefs.SetInt("mGetSlow", 1);
				PlayerPrefs.SetInt("currentMission", 17);
				Hashtable hash = new Hashtable();
				hash.Add("y", -55);
				hash.Add("time", 0.8f);
				hash.Add("easetype", "easeOutBack");
				hash.Add("ignoretimescale",true);
				hash.Add("onComplete","gotSlow");
				iTween.MoveTo(gameObject, hash);
			} else {
				callGameOver2();
			}
		}
		
	}
	
	public virtual void gotSlow() {
		soundMission();
		GameObject.Find("DataSender").SendMessage("mGetSlow");
		GameObject.Find("BackIconChallenge").renderer.material.color = azul;
		Color iconColor = GameObject.Find("IconChallenge").renderer.material.color;
		iconColor.a = 1;
		GameObject.Find("IconChallenge").renderer.material.color = iconColor;
		iTween.PunchScale(GameObject.Find("BackIconChallenge").gameObject, new Hashtable{{"x",0.1f},{"y",0.1f},{"time",0.5f}});	
		StartCoroutine(animateComplete("REACH LEVEL 7", 130));		
	}
	public virtual void checkReachLevel7(){
		if(PlayerPrefs.GetInt("mReachLevel7") == 0) {
			// A level of 7 or above within this game meets the goal.
			if (GM.getLevel() >= 7) {
				PlayerPrefs.SetInt("mReachLevel7", 1);
				PlayerPrefs.SetInt("currentMission", 18);
				Hashtable hash = new Hashtable();
				hash.Add("y", -55);
				hash.Add("time", 0.8f);
				hash.Add("easetype", "easeOutBack");
				hash.Add("ignoretimescale",true);
				hash.Add("onComplete","gotReachLevel7");
				iTween.MoveTo(gameObject, hash);
			} else {
				callGameOver2();
			}
		}
		
	}
	
	public virtual void gotReachLevel7() {
		soundMission();
		GameObject.Find("DataSender").SendMessage("mReachLevel7");
		GameObject.Find("BackIconChallenge").renderer.material.color = azul;
		Color iconColor = GameObject.Find("IconChallenge").renderer.material.color;
		iconColor.a = 1;
		GameObject.Find("IconChallenge").renderer.material.color = iconColor;
		iTween.PunchScale(GameObject.Find("BackIconChallenge").gameObject, new Hashtable{{"x",0.1f},{"y",0.1f},{"time",0.5f}});	
		StartCoroutine(animateComplete("DESTROY 25 \n IN MASTER", 130));		
	}
	public virtual void checkDestroy25Master(){
		// With m3Count 10 and masterCount 10, count is 20, which shows DESTROY 5 IN MASTER and
		// saves 20.
		int count = PlayerPrefs.GetInt("m3Count")  + GM.masterCount;
		if(PlayerPrefs.GetInt("mDestroy25Master") == 0) {
			if (count >= 25) {
				txtChallenge.text = "DESTROY 25 \n IN MASTER";
				PlayerPrefs.SetInt("mDestroy25Master", 1);
				PlayerPrefs.SetInt("currentMission", 19);
				Hashtable hash = new Hashtable();
				hash.Add("y", -55);
				hash.Add("time", 0.8f);
				hash.Add("easetype", "easeOutBack");
				hash.Add("ignoretimescale",true);
				hash.Add("onComplete","gotDestroy25Master");
				iTween.MoveTo(gameObject, hash);
				PlayerPrefs.SetInt("m3Count", 0);
			} else {
				callGameOver2();
				txtChallenge.text = "DESTROY " + (25-count) + " \n IN MASTER";
				PlayerPrefs.SetInt("m3Count", count);
			}
		}
		
	}
	
	public virtual void gotDestroy25Master() {
		soundMission();
		GameObject.Find("DataSender").SendMessage("mDestroy25Master");
		GameObject.Find("BackIconChallenge").renderer.material.color = azul;
		Color iconColor = GameObject.Find("IconChallenge").renderer.material.color;
		iconColor.a = 1;
		GameObject.Find("IconChallenge").renderer.material.color = iconColor;
		iTween.PunchScale(GameObject.Find("BackIconChallenge").gameObject, new Hashtable{{"x",0.1f},{"y",0.1f},{"time",0.5f}});	
		StartCoroutine(animateComplete("GET NO STARS", 130));		
	}
	public virtual void checkGetNoStar(){
		if(PlayerPrefs.GetInt("mGetNoStar") == 0) {
			// Met only when starCount is exactly 0 for this game; any star sends the player to
			// callGameOver2 and the goal stays active.
			if (GM.starCount == 0) {
				PlayerPrefs.SetInt("mGetNoStar", 1);
				PlayerPrefs.SetInt("currentMission", 20);
				Hashtable hash = new Hashtable();
				hash.Add("y", -55);
				hash.Add("time", 0.8f);
				hash.Add("easetype", "easeOutBack");
				hash.Add("ignoretimescale",true);
				hash.Add("onComplete","gotNoStar");
				iTween.MoveTo(gameObject, hash);
			} else {
				callGameOver2();
			}
		}
		
	}
	
	public virtual void gotNoStar() {
		soundMission();
		GameObject.Find("DataSender").SendMessage("mGetNoStar");
		GameObject.Find("BackIconChallenge").renderer.material.color = azul;
		Color iconColor = GameObject.Find("IconChallenge").renderer.material.color;
		iconColor.a = 1;
		GameObject.Find("IconChallenge").renderer.material.color = iconColor;
		iTween.PunchScale(GameObject.Find("BackIconChallenge").gameObject, new Hashtable{{"x",0.1f},{"y",0.1f},{"time",0.5f}});	
		StartCoroutine(animateComplete("SCORE 50", 130));		
	}
	public virtual void checkScore50(){
		if(PlayerPrefs.GetInt("mScore50") == 0) {
			// A score of 50 or more within this game meets the goal.
			if (GM.getScore() >= 50) {
				PlayerPrefs.SetInt("mScore50", 1);
				PlayerPrefs.SetInt("currentMission", 21);
				Hashtable hash = new Hashtable();
				hash.Add("y", -55);
				hash.Add("time", 0.8f);
				hash.Add("easetype", "easeOutBack");
				hash.Add("ignoretimescale",true);
				hash.Add("onComplete","gotScore50");
				iTween.MoveTo(gameObject, hash);
			} else {
				callGameOver2();
			}
		}
		
	}
	
	public virtual void gotScore50() {
		soundMission();
		GameObject.Find("DataSender").SendMessage("mScore50");
		GameObject.Find("BackIconChallenge").renderer.material.color = azul;
		Color iconColor = GameObject.Find("IconChallenge").renderer.material.color;
		iconColor.a = 1;
		GameObject.Find("IconChallenge").renderer.material.color = iconColor;
		iTween.PunchScale(GameObject.Find("BackIconChallenge").gameObject, new Hashtable{{"x",0.1f},{"y",0.1f},{"time",0.5f}});	
		StartCoroutine(animateComplete("DESTROY 100", 130));		
	}
	public virtual void checkDestroy100(){
		// Red, blue and yellow counts are summed. With m3Count 70 plus 12, 10 and 9, count is 101:
		// the goal completes and m3Count returns to 0.
		int count = PlayerPrefs.GetInt("m3Count") + GM.redCount + GM.blueCount + GM.yellowCount;
		if(PlayerPrefs.GetInt("mDestroy100") == 0) {
			if (count >= 100) {
				txtChallenge.text = "DESTROY 100";
				PlayerPrefs.SetInt("mDestroy100", 1);
				PlayerPrefs.SetInt("currentMission", 22);
				Hashtable hash = new Hashtable();
				hash.Add("y", -55);
				hash.Add("time", 0.8f);
				hash.Add("easetype", "easeOutBack");
				hash.Add("ignoretimescale",true);
				hash.Add("onComplete","gotDestroy100");
				iTween.MoveTo(gameObject, hash);
				PlayerPrefs.SetInt("m3Count", 0);
			} else {
				callGameOver2();
				txtChallenge.text = "DESTROY " + (100-count);
				PlayerPrefs.SetInt("m3Count", count);
			}
		}
		
	}
	
	public virtual void gotDestroy100() {
		soundMission();
		GameObject.Find("DataSender").SendMessage("mDestroy100");
		GameObject.Find("BackIconChallenge").renderer.material.color = azul;
		Color iconColor = GameObject.Find("IconChallenge").renderer.material.color;
		iconColor.a = 1;
		GameObject.Find("IconChallenge").renderer.material.color = iconColor;
		iTween.PunchScale(GameObject.Find("BackIconChallenge").gameObject, new Hashtable{{"x",0.1f},{"y",0.1f},{"time",0.5f}});	
		StartCoroutine(animateComplete("GET MASTER", 130));		
	}
	public virtual void checkGetMaster(){
		if(PlayerPrefs.GetInt("mGetMaster") == 0) {
			// GM.gotMaster is a boolean for this game only.
			if (GM.gotMaster) {
				PlayerPrefs.SetInt("mGetMaster", 1);
				PlayerPrefs.SetInt("currentMission", 23);
				Hashtable hash = new Hashtable();
				hash.Add("y", -55);
				hash.Add("time", 0.8f);
				hash.Add("easetype", "easeOutBack");
				hash.Add("ignoretimescale",true);
				hash.Add("onComplete","gotMaster");
				iTween.MoveTo(gameObject, hash);
			} else {
				callGameOver2();
			}
		}
		
	}
	
	public virtual void gotMaster() {
		soundMission();
		GameObject.Find("DataSender").SendMessage("mGetMaster");
		GameObject.Find("BackIconChallenge").renderer.material.color = azul;
		Color iconColor = GameObject.Find("IconChallenge").renderer.material.color;
		iconColor.a = 1;
		GameObject.Find("IconChallenge").renderer.material.color = iconColor;
		iTween.PunchScale(GameObject.Find("BackIconChallenge").gameObject, new Hashtable{{"x",0.1f},{"y",0.1f},{"time",0.5f}});	
		StartCoroutine(animateComplete("REACH LEVEL 8", 130));		
	}
	public virtual void checkReachLevel8(){
		if(PlayerPrefs.GetInt("mReachLevel8") == 0) {
			// A level of 8 or above within this game meets the goal.
			if (GM.getLevel() >= 8) {
				PlayerPrefs.SetInt("mReachLevel8", 1);
				PlayerPrefs.SetInt("currentMission", 24);
				Hashtable hash = new Hashtable();
				hash.Add("y", -55);
				hash.Add("time", 0.8f);
				hash.Add("easetype", "easeOutBack");
				hash.Add("ignoretimescale",true);
				hash.Add("onComplete","gotReachLevel8");
				iTween.MoveTo(gameObject, hash);
			} else {
				callGameOver2();
			}
		}
		
	}
	
	public virtual void gotReachLevel8() {
		soundMission();
		GameObject.Find("DataSender").SendMessage("mReachLevel8");
		GameObject.Find("BackIconChallenge").renderer.material.color = azul;
		Color iconColor = GameObject.Find("IconChallenge").renderer.material.color;
		iconColor.a = 1;
		GameObject.Find("IconChallenge").renderer.material.color = iconColor;
		iTween.PunchScale(GameObject.Find("BackIconChallenge").gameObject, new Hashtable{{"x",0.1f},{"y",0.1f},{"time",0.5f}});	
		StartCoroutine(animateComplete("DESTROY 50 \n YELLOW", 130));		
	}
	public virtual void checkDestroy50Yellow(){
		// Yellow uses GM.yellowCount toward 50. With m3Count 49 and yellowCount 1, count is 50 and
		// completes.
		int count = PlayerPrefs.GetInt("m3Count")  + GM.yellowCount;
		if(PlayerPrefs.GetInt("mDestroy50Yellow") == 0) {
			if (count >= 50) {
				txtChallenge.text = "DESTROY 50 \n YELLOW";
				PlayerPrefs.SetInt("mDestroy50Yellow", 1);
				PlayerPrefs.SetInt("currentMission", 25);
				Hashtable hash = new Hashtable();
				hash.Add("y", -55);
				hash.Add("time", 0.8f);
				hash.Add("easetype", "easeOutBack");
				hash.Add("ignoretimescale",true);
				hash.Add("onComplete","gotDestroy50Yellow");
				iTween.MoveTo(gameObject, hash);
				PlayerPrefs.SetInt("m3Count", 0);
			} else {
				callGameOver2();
				txtChallenge.text = "DESTROY " + (50-count) + " \n YELLOW";
				PlayerPrefs.SetInt("m3Count", count);
			}
		}
		
	}
	
	public virtual void gotDestroy50Yellow() {
		soundMission();
		GameObject.Find("DataSender").SendMessage("mDestroy50Yellow");
		GameObject.Find("BackIconChallenge").renderer.material.color = azul;
		Color iconColor = GameObject.Find("IconChallenge").renderer.material.color;
		iconColor.a = 1;
		GameObject.Find("IconChallenge").renderer.material.color = iconColor;
		iTween.PunchScale(GameObject.Find("BackIconChallenge").gameObject, new Hashtable{{"x",0.1f},{"y",0.1f},{"time",0.5f}});	
		StartCoroutine(animateComplete("GET 3 STARS \n IN 1 GAME", 130));		
	}
	public virtual void checkGet3Stars(){
		// Only GM.starCount is read, never m3Count, so earlier games don't help. Two stars in each
		// of two games fails both times, and m3Count is left untouched.
		int count =  GM.starCount;
		if(PlayerPrefs.GetInt("mGet3Stars") == 0) {
			if (count >= 3) {
				txtChallenge.text = "GET 3 STARS \n IN 1 GAME";
				PlayerPrefs.SetInt("mGet3Stars", 1);
				PlayerPrefs.SetInt("currentMission", 26);
				Hashtable hash = new Hashtable();
				hash.Add("y", -55);
				hash.Add("time", 0.8f);
				hash.Add("easetype", "easeOutBack");
				hash.Add("ignoretimescale",true);
				hash.Add("onComplete","got3Stars");
				iTween.MoveTo(gameObject, hash);
			} else {
				callGameOver2();
			}
		}
		
	}
	
	public virtual void got3Stars() {
		soundMission();
		GameObject.Find("DataSender").SendMessage("mGet3Stars");
		GameObject.Find("BackIconChallenge").renderer.material.color = azul;
		Color iconColor = GameObject.Find("IconChallenge").renderer.material.color;
		iconColor.a = 1;
		GameObject.Find("IconChallenge").renderer.material.color = iconColor;
		iTween.PunchScale(GameObject.Find("BackIconChallenge").gameObject, new Hashtable{{"x",0.1f},{"y",0.1f},{"time",0.5f}});	
		StartCoroutine(animateComplete("SCORE 60", 130));		
	}
	public virtual void checkScore60(){
		if(PlayerPrefs.GetInt("mScore60") == 0) {
			// A score of 60 or more within this game meets the goal.
			if (GM.getScore() >= 60) {
				PlayerPrefs.SetInt("mScore60", 1);
				PlayerPrefs.SetInt("currentMission", 27);
				Hashtable hash = new Hashtable();
				hash.Add("y", -55);
				hash.Add("time", 0.8f);
				hash.Add("easetype", "easeOutBack");
				hash.Add("ignoretimescale",true);
				hash.Add("onComplete","gotScore60");
				iTween.MoveTo(gameObject, hash);
			} else {
				callGameOver2();
			}
		}
		
	}
	
	public virtual void gotScore60() {
		soundMission();
		GameObject.Find("DataSender").SendMessage("mScore60");
		GameObject.Find("BackIconChallenge").renderer.material.color = azul;
		Color iconColor = GameObject.Find("IconChallenge").renderer.material.color;
		iconColor.a = 1;
		GameObject.Find("IconChallenge").renderer.material.color = iconColor;
		iTween.PunchScale(GameObject.Find("BackIconChallenge").gameObject, new Hashtable{{"x",0.1f},{"y",0.1f},{"time",0.5f}});	
		StartCoroutine(animateComplete("DESTROY 50 \n TRIANGLES", 130));		
	}
	public virtual void checkDestroy50Triangles(){
		// Triangles use GM.triangleCount toward 50. With m3Count 30 and triangleCount 15, count is
		// 45, which shows DESTROY 5 TRIANGLES and saves 45.
		int count = PlayerPrefs.GetInt("m3Count")  + GM.triangleCount;
		if(PlayerPrefs.GetInt("mDestroy50Triangles") == 0) {
			if (count >= 50) {
				txtChallenge.text = "DESTROY 50 \n TRIANGLES";
				PlayerPrefs.SetInt("mDestroy50Triangles", 1);
				PlayerPrefs.SetInt("currentMission", 28);
				Hashtable hash = new Hashtable();
				hash.Add("y", -55);
				hash.Add("time", 0.8f);
				hash.Add("easetype", "easeOutBack");
				hash.Add("ignoretimescale",true);
				hash.Add("onComplete","gotDestroy50Triangles");
				iTween.MoveTo(gameObject, hash);
				PlayerPrefs.SetInt("m3Count", 0);
			} else {
				callGameOver2();
				txtChallenge.text = "DESTROY " + (50-count) + " \n TRIANGLES";
				PlayerPrefs.SetInt("m3Count", count);
			}
		}
		
	}
	
	public virtual void gotDestroy50Triangles() {
		soundMission();
		GameObject.Find("DataSender").SendMessage("mDestroy50Triangles");
		GameObject.Find("BackIconChallenge").renderer.material.color = azul;
		Color iconColor = GameObject.Find("IconChallenge").renderer.material.color;
		iconColor.a = 1;
		GameObject.Find("IconChallenge").renderer.material.color = iconColor;
		iTween.PunchScale(GameObject.Find("BackIconChallenge").gameObject, new Hashtable{{"x",0.1f},{"y",0.1f},{"time",0.5f}});	
		StartCoroutine(animateComplete("GET REVERSE TWICE", 130));		
	}
	public virtual void checkGetReverse2(){
		if(PlayerPrefs.GetInt("mGetReverse2") == 0) {
			// GM.reverse2 must reach 2. Partial progress is not stored in m3Count, so both must
			// come within the span GM.reverse2 covers.
			if (GM.reverse2 >= 2) {
				PlayerPrefs.SetInt("mGetReverse2", 1);
				PlayerPrefs.SetInt("currentMission", 29);
				Hashtable hash = new Hashtable();
				hash.Add("y", -55);
				hash.Add("time", 0.8f);
				hash.Add("easetype", "easeOutBack");
				hash.Add("ignoretimescale",true);
				hash.Add("onComplete","gotReverse2");
				iTween.MoveTo(gameObject, hash);
			} else {
				callGameOver2();
			}
		}
		
	}
	
	public virtual void gotReverse2() {
		soundMission();
		GameObject.Find("DataSender").SendMessage("mGetReverse2");
		GameObject.Find("BackIconChallenge").renderer.material.color = azul;
		Color iconColor = GameObject.Find("IconChallenge").renderer.material.color;
		iconColor.a = 1;
		GameObject.Find("IconChallenge").renderer.material.color = iconColor;
		iTween.PunchScale(GameObject.Find("BackIconChallenge").gameObject, new Hashtable{{"x",0.1f},{"y",0.1f},{"time",0.5f}});	
		StartCoroutine(animateComplete("REACH LEVEL 9", 130));		
	}
	public virtual void checkReachLevel9(){
		if(PlayerPrefs.GetInt("mReachLevel9") == 0) {
			// A level of 9 or above within this game meets the goal.
			if (GM.getLevel() >= 9) {
				PlayerPrefs.SetInt("mReachLevel9", 1);
				PlayerPrefs.SetInt("currentMission", 30);
				Hashtable hash = new Hashtable();
				hash.Add("y", -55);
				hash.Add("time", 0.8f);
				hash.Add("easetype", "easeOutBack");
				hash.Add("ignoretimescale",true);
				hash.Add("onComplete","gotReachLevel9");
				iTween.MoveTo(gameObject, hash);
			} else {
				callGameOver2();
			}
		}
		
	}
	
	public virtual void gotReachLevel9() {
		soundMission();
		GameObject.Find("DataSender").SendMessage("mReachLevel9");
		GameObject.Find("BackIconChallenge").renderer.material.color = azul;
		Color iconColor = GameObject.Find("IconChallenge").renderer.material.color;
		iconColor.a = 1;
		GameObject.Find("IconChallenge").renderer.material.color = iconColor;
		iTween.PunchScale(GameObject.Find("BackIconChallenge").gameObject, new Hashtable{{"x",0.1f},{"y",0.1f},{"time",0.5f}});	
		StartCoroutine(animateComplete("DESTROY 25 \n IN REVERSE", 130));		
	}
	public virtual void checkDestroy25Reverse(){
		// With m3Count 24 and reverseCount 1, count is 25 and completes, because the test is >=.
		int count = PlayerPrefs.GetInt("m3Count")  + GM.reverseCount;
		if(PlayerPrefs.GetInt("mDestroy25Reverse") == 0) {
			if (count >= 25) {
				txtChallenge.text = "DESTROY 25 \n IN REVERSE";
				PlayerPrefs.SetInt("mDestroy25Reverse", 1);
				PlayerPrefs.SetInt("currentMission", 31);
				Hashtable hash = new Hashtable();
				hash.Add("y", -55);
				hash.Add("time", 0.8f);
				hash.Add("easetype", "easeOutBack");
				hash.Add("ignoretimescale",true);
				hash.Add("onComplete","gotDestroy25Reverse");
				iTween.MoveTo(gameObject, hash);
				PlayerPrefs.SetInt("m3Count", 0);
			} else {
				callGameOver2();
				txtChallenge.text = "DESTROY " + (25-count) + " \n IN REVERSE";
				PlayerPrefs.SetInt("m3Count", count);
			}
		}
		
	}
	
	public virtual void gotDestroy25Reverse() {
		soundMission();
		GameObject.Find("DataSender").SendMessage("mDestroy25Reverse");
		GameObject.Find("BackIconChallenge").renderer.material.color = azul;
		Color iconColor = GameObject.Find("IconChallenge").renderer.material.color;
		iconColor.a = 1;
		GameObject.Find("IconChallenge").renderer.material.color = iconColor;
		iTween.PunchScale(GameObject.Find("BackIconChallenge").gameObject, new Hashtable{{"x",0.1f},{"y",0.1f},{"time",0.5f}});	
		StartCoroutine(animateComplete("SCORE 75", 130));		
	}
	public virtual void checkScore75(){
		if(PlayerPrefs.GetInt("mScore75") == 0) {
			// A score of 75 or more within this game meets the goal.
			if (GM.getScore() >= 75) {
				PlayerPrefs.SetInt("mScore75", 1);
				PlayerPrefs.SetInt("currentMission", 32);
				Hashtable hash = new Hashtable();
				hash.Add("y", -55);
				hash.Add("time", 0.8f);
				hash.Add("easetype", "easeOutBack");
				hash.Add("ignoretimescale",true);
				hash.Add("onComplete","gotScore75");
				iTween.MoveTo(gameObject, hash);
			} else {
				callGameOver2();
			}
		}
		
	}
	
	public virtual void gotScore75() {
		soundMission();
		GameObject.Find("DataSender").SendMessage("mScore75");
		GameObject.Find("BackIconChallenge").renderer.material.color = azul;
		Color iconColor = GameObject.Find("IconChallenge").renderer.material.color;
		iconColor.a = 1;
		GameObject.Find("IconChallenge").renderer.material.color = iconColor;
		iTween.PunchScale(GameObject.Find("BackIconChallenge").gameObject, new Hashtable{{"x",0.1f},{"y",0.1f},{"time",0.5f}});	
		StartCoroutine(animateComplete("DESTROY 500", 130));		
	}
	public virtual void checkDestroy500(){
		// Same sum as checkDestroy100 with target 500. m3Count 480 plus 8, 7 and 6 gives 501 and
		// completes. 480 plus 5, 5 and 5 gives 495, which shows DESTROY 5 and saves 495.
		int count = PlayerPrefs.GetInt("m3Count") + GM.redCount + GM.blueCount + GM.yellowCount;
		if(PlayerPrefs.GetInt("mDestroy500") == 0) {
			if (count >= 500) {
				txtChallenge.text = "DESTROY 500";
				PlayerPrefs.SetInt("mDestroy500", 1);
				PlayerPrefs.SetInt("currentMission", 33);
				Hashtable hash = new Hashtable();
				hash.Add("y", -55);
				hash.Add("time", 0.8f);
				hash.Add("easetype", "easeOutBack");
				hash.Add("ignoretimescale",true);
				hash.Add("onComplete","gotDestroy500");
				iTween.MoveTo(gameObject, hash);
				PlayerPrefs.SetInt("m3Count", 0);
			} else {
				callGameOver2();
				txtChallenge.text = "DESTROY " + (500-count);
				PlayerPrefs.SetInt("m3Count", count);
			}
		}
		
	}
	
	public virtual void gotDestroy500() {
		soundMission();
		GameObject.Find("DataSender").SendMessage("mDestroy500");
		GameObject.Find("BackIconChallenge").renderer.material.color = azul;
		Color iconColor = GameObject.Find("IconChallenge").renderer.material.color;
		iconColor.a = 1;
		GameObject.Find("IconChallenge").renderer.material.color = iconColor;
		iTween.PunchScale(GameObject.Find("BackIconChallenge").gameObject, new Hashtable{{"x",0.1f},{"y",0.1f},{"time",0.5f}});	
		StartCoroutine(animateComplete("REACH LEVEL 10", 130));		
	}
	public virtual void checkReachLevel10(){
		if(PlayerPrefs.GetInt("mReachLevel10") == 0) {
			// A level of 10 or above within this game meets the goal.
			if (GM.getLevel() >= 10) {
				PlayerPrefs.SetInt("mReachLevel10", 1);
				PlayerPrefs.SetInt("currentMission", 34);
				Hashtable hash = new Hashtable();
				hash.Add("y", -55);
				hash.Add("time", 0.8f);
				hash.Add("easetype", "easeOutBack");
				hash.Add("ignoretimescale",true);
				hash.Add("onComplete","gotReachLevel10");
				iTween.MoveTo(gameObject, hash);
			} else {
				callGameOver2();
			}
		}
		
	}
	
	public virtual void gotReachLevel10() {
		soundMission();
		GameObject.Find("DataSender").SendMessage("mReachLevel10");
		GameObject.Find("BackIconChallenge").renderer.material.color = azul;
		Color iconColor = GameObject.Find("IconChallenge").renderer.material.color;
		iconColor.a = 1;
		GameObject.Find("IconChallenge").renderer.material.color = iconColor;
		iTween.PunchScale(GameObject.Find("BackIconChallenge").gameObject, new Hashtable{{"x",0.1f},{"y",0.1f},{"time",0.5f}});	
		StartCoroutine(animateComplete("GET 3 EXTRA \n LIVES", 130));		
	}
	public virtual void checkGetExtraLife3(){
		if(PlayerPrefs.GetInt("mExtraLife3") == 0) {
			// GM.extraLife3 must reach 3. It is not carried over in m3Count.
			if (GM.extraLife3 >= 3) {
				PlayerPrefs.SetInt("mExtraLife3", 1);
				PlayerPrefs.SetInt("currentMission", 35);
				Hashtable hash = new Hashtable();
				hash.Add("y", -55);
				hash.Add("time", 0.8f);
				hash.Add("easetype", "easeOutBack");
				hash.Add("ignoretimescale",true);
				hash.Add("onComplete","gotExtraLife3");
				iTween.MoveTo(gameObject, hash);
			} else {
				callGameOver2();
			}
		}
		
	}
	
	public virtual void gotExtraLife3() {
		soundMission();
		// Named mGetExtraLife3, while the flag is mExtraLife3.
		GameObject.Find("DataSender").SendMessage("mGetExtraLife3");
		GameObject.Find("BackIconChallenge").renderer.material.color = azul;
		Color iconColor = GameObject.Find("IconChallenge").renderer.material.color;
		iconColor.a = 1;
		GameObject.Find("IconChallenge").renderer.material.color = iconColor;
		iTween.PunchScale(GameObject.Find("BackIconChallenge").gameObject, new Hashtable{{"x",0.1f},{"y",0.1f},{"time",0.5f}});	
		StartCoroutine(animateComplete("SCORE 100", 130));		
	}
	public virtual void checkScore100(){
		if(PlayerPrefs.GetInt("mScore100") == 0) {
			// A score of 100 or more within this game meets the goal.
			if (GM.getScore() >= 100) {
				PlayerPrefs.SetInt("mScore100", 1);
				// Step 36 ends the chain. After this, checkMissions only raises GameOver,
				// newChallenge restarts without the panel, and checkCurrentMission takes the
				// AppReviewed branch.
				PlayerPrefs.SetInt("currentMission", 36);
				Hashtable hash = new Hashtable();
				hash.Add("y", -55);
				hash.Add("time", 0.8f);
				hash.Add("easetype", "easeOutBack");
				hash.Add("ignoretimescale",true);
				hash.Add("onComplete","gotScore100");
				iTween.MoveTo(gameObject, hash);
			} else {
				callGameOver2();
			}
		}
		
	}
	
	public virtual void gotScore100() {
		soundMission();
		GameObject.Find("DataSender").SendMessage("mScore100");
		GameObject.Find("BackIconChallenge").renderer.material.color = azul;
		Color iconColor = GameObject.Find("IconChallenge").renderer.material.color;
		iconColor.a = 1;
		GameObject.Find("IconChallenge").renderer.material.color = iconColor;
		iTween.PunchScale(GameObject.Find("BackIconChallenge").gameObject, new Hashtable{{"x",0.1f},{"y",0.1f},{"time",0.5f}});	
		// The final message uses size 100 instead of 130; showNext applies it from nextSize.
		StartCoroutine(animateComplete("ALL MISSIONS COMPLETE", 100));		
	}
}
