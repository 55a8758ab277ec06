/*
 * Drives a star that falls and spins at the level speed, cycling colors every 0.1 seconds of
 * scaled time. A star is not destroyed when it leaves the screen or is hit. destroy flashes the
 * border, marks it as a dummy and parks it at y 350, and reborn reactivates it. When hit, the star
 * plays a sound, tells the manager a star was caught, and picks a random power-up. Picking one
 * shows a matching tutorial text and sets Time.timeScale to 0, freezing the game until something
 * else restores it. speed is static and separate from Movement's speed.
 */
using UnityEngine;
using System.Collections;

public class Star : MonoBehaviour {

	/// <summary>
	/// Shared by every Star; Start and reborn both rewrite it from the manager's level.
	/// </summary>
	public static float speed = 1;
	public GameObject border;
	public bool moving;
	public GameManager GM;
	/// <summary>
	/// Accumulates scaled seconds since the last color change; reset to 0 whenever it reaches 0.1.
	/// </summary>
	public float colorTime;
	public Color vermelho = new Color(1,0.21568628f,0);
	public Color azul = new Color(0.27450982f,0.21568628f,0.7294118f);
	public Color amarelo = new Color(1,0.8f,0);
	public bool dummy;
	public AudioSource soundStar;
	public GameSettings gSettings;
	/// <summary>
	/// Index of the next color changeColor applies: 0 vermelho, 1 amarelo, 2 azul, then back to 0.
	/// </summary>
	public int currentColor;

	// Use this for initialization
	void Start () {
		gSettings = GameObject.Find ("GameSettings").GetComponent(typeof(GameSettings)) as GameSettings;
		soundStar = GameObject.Find("SoundStar").GetComponent(typeof(AudioSource)) as AudioSource;
		GM = GameObject.Find("Manager").GetComponent(typeof(GameManager)) as GameManager;
		moving = true;
		speed = 0.5f + GM.getLevel() / 3;
		currentColor = 0;
		// The child named border is tinted with the star and is moved in and out of view on the z
		// axis by destroy.
		border = this.gameObject.transform.FindChild ("border").gameObject;
	}
	
	// Update is called once per frame
	void Update () {
		// Recomputed each frame, so a paused game or a parked dummy star neither moves nor changes
		// color.
		if(Time.timeScale == 0 || dummy)
		{
			moving = false;
		}  
		else
		{
			moving = true;
		}
		if(moving){
			colorTime += Time.deltaTime;
			if(colorTime >= 0.1){
				colorTime = 0;
				changeColor();
			}
			transform.position = new Vector3(transform.position.x,transform.position.y - speed * (Time.deltaTime * 85),transform.position.z);
			// The z rotation shrinks by the same amount the star falls, so it spins at a rate tied
			// to its speed.
			transform.localEulerAngles = new Vector3(transform.localEulerAngles.x,transform.localEulerAngles.y,transform.localEulerAngles.z - speed * (Time.deltaTime * 85));
			// Hitting y -200 parks the star rather than destroying it; dummy then stops further
			// movement until reborn.
			if(transform.position.y <= -200){
				StartCoroutine ( destroy() );
			}
		}
	}

	public void changeColor(){

		// Each call colors both the star and its border and advances the index. A value outside 0
		// to 2 matches no case, so nothing changes.
		switch (currentColor){

		case 0:
			gameObject.renderer.material.color = vermelho;
			border.renderer.material.color = vermelho;
			currentColor = 1;
			break;
		case 1:
			gameObject.renderer.material.color = amarelo;
			border.renderer.material.color = amarelo;
			currentColor = 2;
			break;
		case 2:
			gameObject.renderer.material.color = azul;
			border.renderer.material.color = azul;
			currentColor = 0;
			break;
		}
	}

	public void reset(){
		speed = 1;
		// The restart coroutine runs on this star's MonoBehaviour, so it stops if this object is
		// destroyed or disabled.
		StartCoroutine ( GM.restart () );
	}

	public void gameOverDestroy(){
		Destroy(this.gameObject);
	}


	public void hit(){
		if(gSettings.soundOn){
			soundStar.Play();
		}
		GM.gotStarCount ();
		// Random.Range with floats can return 1, which falls into the last branch of either table.
		float randPowerup = Random.Range(0f,1f);
		// With an extra life already held, the four power-ups each get 25 percent, and extra life
		// is never offered. For example, 0.6 gives double score.
		if (GM.hasExtraLife) {
			if(randPowerup < 0.25) {		//slowTime
				calltutorial(1);
				GM.slowTime();
			}else if (randPowerup >= 0.25 && randPowerup < 0.5) {
				calltutorial(2);
				GM.invertSpawn();
			}else if (randPowerup >= 0.5 && randPowerup < 0.75) {
				calltutorial(3);
				GM.startDoubleScore();										//duplicar a pontuação
			}else if (randPowerup >= 0.75) {
				calltutorial(4);
				GM.setOneRule();											//adicionar só uma forma
			}
		}else{
			// Without an extra life: slow 20, one rule 20, double score 20, extra life 25, invert
			// 15 percent. For example, 0.7 lands in 0.6 to 0.85, giving an extra life and tutorial
			// 5.
			if(randPowerup < 0.2) {		//slowTime
				calltutorial(1);
				GM.slowTime();
			}else if (randPowerup >= 0.2 && randPowerup < 0.4) {
				calltutorial(4);
				GM.setOneRule();
			}else if (randPowerup >= 0.4 && randPowerup < 0.6) {
				calltutorial(3);
				GM.startDoubleScore();
			}else if (randPowerup >= 0.6 && randPowerup < 0.85) {
				calltutorial(5);
				GM.extraLife();												//adicionar vida extra
			}else if (randPowerup >= 0.85) {
				calltutorial(2);
				GM.invertSpawn();
			}
		}

		// Called after calltutorial has set the time scale to 0, so the border flash starts now
		// but its 0.05 second wait ends only after time resumes.
		StartCoroutine ( destroy() );


	}
	/// <summary>
	/// Ids 1 to 5 bring forward, at z -1, the slow, reverse, double, same and extra life texts in
	/// that order, and push the other four back to z -300. Any id then centers the tutorial strip
	/// at x 0 and pauses the game.
	/// </summary>
	public void calltutorial(int id){
		switch (id) {
		case 1:
			GameObject.Find ("Slowtxt").transform.localPosition = new Vector3 (GameObject.Find ("Slowtxt").transform.localPosition.x, GameObject.Find ("Slowtxt").transform.localPosition.y, -1);
			GameObject.Find ("Reversetxt").transform.localPosition = new Vector3 (GameObject.Find ("Reversetxt").transform.localPosition.x, GameObject.Find ("Reversetxt").transform.localPosition.y, -300);
			GameObject.Find ("Doubletxt").transform.localPosition = new Vector3 (GameObject.Find ("Doubletxt").transform.localPosition.x, GameObject.Find ("Doubletxt").transform.localPosition.y, -300);
			GameObject.Find ("Sametxt").transform.localPosition = new Vector3 (GameObject.Find ("Sametxt").transform.localPosition.x, GameObject.Find ("Sametxt").transform.localPosition.y, -300);
			GameObject.Find ("Extralifetxt").transform.localPosition = new Vector3 (GameObject.Find ("Extralifetxt").transform.localPosition.x, GameObject.Find ("Extralifetxt").transform.localPosition.y, -300);
			break;
		case 2:
			GameObject.Find ("Slowtxt").transform.localPosition = new Vector3 (GameObject.Find ("Slowtxt").transform.localPosition.x, GameObject.Find ("Slowtxt").transform.localPosition.y, -300);
			GameObject.Find ("Reversetxt").transform.localPosition = new Vector3 (GameObject.Find ("Reversetxt").transform.localPosition.x, GameObject.Find ("Reversetxt").transform.localPosition.y, -1);
			GameObject.Find ("Doubletxt").transform.localPosition = new Vector3 (GameObject.Find ("Doubletxt").transform.localPosition.x, GameObject.Find ("Doubletxt").transform.localPosition.y, -300);
			GameObject.Find ("Sametxt").transform.localPosition = new Vector3 (GameObject.Find ("Sametxt").transform.localPosition.x, GameObject.Find ("Sametxt").transform.localPosition.y, -300);
			GameObject.Find ("Extralifetxt").transform.localPosition = new Vector3 (GameObject.Find ("Extralifetxt").transform.localPosition.x, GameObject.Find ("Extralifetxt").transform.localPosition.y, -300);
			break;
		case 3:
			GameObject.Find ("Slowtxt").transform.localPosition = new Vector3 (GameObject.Find ("Slowtxt").transform.localPosition.x, GameObject.Find ("Slowtxt").transform.localPosition.y, -300);
			GameObject.Find ("Reversetxt").transform.localPosition = new Vector3 (GameObject.Find ("Reversetxt").transform.localPosition.x, GameObject.Find ("Reversetxt").transform.localPosition.y, -300);
			GameObject.Find ("Doubletxt").transform.localPosition = new Vector3 (GameObject.Find ("Doubletxt").transform.localPosition.x, GameObject.Find ("Doubletxt").transform.localPosition.y, -1);
			GameObject.Find ("Sametxt").transform.localPosition = new Vector3 (GameObject.Find ("Sametxt").transform.localPosition.x, GameObject.Find ("Sametxt").transform.localPosition.y, -300);
			GameObject.Find ("Extralifetxt").transform.localPosition = new Vector3 (GameObject.Find ("Extralifetxt").transform.localPosition.x, GameObject.Find ("Extralifetxt").transform.localPosition.y, -300);
			break;
		case 4:
			GameObject.Find ("Slowtxt").transform.localPosition = new Vector3 (GameObject.Find ("Slowtxt").transform.localPosition.x, GameObject.Find ("Slowtxt").transform.localPosition.y, -300);
			GameObject.Find ("Reversetxt").transform.localPosition = new Vector3 (GameObject.Find ("Reversetxt").transform.localPosition.x, GameObject.Find ("Reversetxt").transform.localPosition.y, -300);
			GameObject.Find ("Doubletxt").transform.localPosition = new Vector3 (GameObject.Find ("Doubletxt").transform.localPosition.x, GameObject.Find ("Doubletxt").transform.localPosition.y, -300);
			GameObject.Find ("Sametxt").transform.localPosition = new Vector3 (GameObject.Find ("Sametxt").transform.localPosition.x, GameObject.Find ("Sametxt").transform.localPosition.y, -1);
			GameObject.Find ("Extralifetxt").transform.localPosition = new Vector3 (GameObject.Find ("Extralifetxt").transform.localPosition.x, GameObject.Find ("Extralifetxt").transform.localPosition.y, -300);
			break;
		case 5:
			GameObject.Find ("Slowtxt").transform.localPosition = new Vector3 (GameObject.Find ("Slowtxt").transform.localPosition.x, GameObject.Find ("Slowtxt").transform.localPosition.y, -300);
			GameObject.Find ("Reversetxt").transform.localPosition = new Vector3 (GameObject.Find ("Reversetxt").transform.localPosition.x, GameObject.Find ("Reversetxt").transform.localPosition.y, -300);
			GameObject.Find ("Doubletxt").transform.localPosition = new Vector3 (GameObject.Find ("Doubletxt").transform.localPosition.x, GameObject.Find ("Doubletxt").transform.localPosition.y, -300);
			GameObject.Find ("Sametxt").transform.localPosition = new Vector3 (GameObject.Find ("Sametxt").transform.localPosition.x, GameObject.Find ("Sametxt").transform.localPosition.y, -300);
			GameObject.Find ("Extralifetxt").transform.localPosition = new Vector3 (GameObject.Find ("Extralifetxt").transform.localPosition.x, GameObject.Find ("Extralifetxt").transform.localPosition.y, -1);
			break;
		}
		GameObject.Find ("Faixa Tutorial").transform.position = new Vector3(0,GameObject.Find ("Faixa Tutorial").transform.position.y,GameObject.Find ("Faixa Tutorial").transform.position.z);
		// A zero time scale also stops every Movement and Star in their Update, since both check
		// it.
		Time.timeScale = 0;
	}
	
	public void reborn(){
		dummy = false;
		moving = true;
		// currentColor restarts at 0, but the star keeps its current tint until the next
		// changeColor.
		speed = 0.5f + GM.getLevel() / 3;
		currentColor = 0;
	}
	
	public IEnumerator destroy()
	{
		moving = false;
		// z 0 shows the border; z -300 below moves it out of view once the wait ends.
		border.transform.localPosition = new Vector3 (border.transform.localPosition.x, border.transform.localPosition.y,0);
		yield return new WaitForSeconds(0.05f);
		dummy = true;
		border.transform.localPosition = new Vector3 (border.transform.localPosition.x, border.transform.localPosition.y,-300);
		// y 350 parks the star out of play for reuse, where dummy keeps it still.
		this.transform.position = new Vector3(this.transform.position.x,350, this.transform.position.z);
	}
}
