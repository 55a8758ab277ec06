/*
 * Moves one colored, shaped piece along the y axis each frame until it crosses limiar, falling by
 * default and rising when the manager reports inversion. Start and reborn set the level speed and
 * record in bornOnRule whether the manager's rule matches the piece. At the edge, furnace costs a
 * life or ends the game if that flag is still set, and otherwise removes the piece. hit asks the
 * manager whether the strike was right. speed and slowDown are static, so all pieces share them.
 */
using UnityEngine;
using System.Collections;

public class Movement : MonoBehaviour {
	
	/// <summary>
	/// Update subtracts this from y, so a negative value makes pieces rise; each Start, reborn or
	/// slow-mode frame overwrites it for every piece.
	/// </summary>
	public static float speed = 1;

	public float previousSpeed;
	public static bool slowDown;
	public int color;
	public int shape;
	public bool moving;
	public GameManager GM;
	public bool dummy;
	public int limiar;
	public RaycastHit hit2 ;
	public GameSettings gSettings;
	public AudioSource soundPiece;
	public AudioSource soundWrong;
	public Animator anim;
	public Creator creator;
	public bool inverted;
	public bool bornOnRule;
	public float timeInterval;

	void Start () {
		soundWrong = GameObject.Find ("SoundPieceWrong").GetComponent(typeof(AudioSource)) as AudioSource;
		soundPiece = GameObject.Find("SoundPiece").GetComponent(typeof(AudioSource)) as AudioSource;
		gSettings = GameObject.Find ("GameSettings").GetComponent(typeof(GameSettings)) as GameSettings;
		creator = GameObject.Find("Creator").GetComponent(typeof(Creator)) as Creator;
		anim = this.gameObject.GetComponentInChildren(typeof(Animator)) as Animator;
		GM = GameObject.Find("Manager").GetComponent(typeof(GameManager)) as GameManager;
		
		if(!dummy){
			moving = true;
		}

		// Update multiplies speed by 85 per second, so at 0.5 a piece moves about 42.5 units per
		// second.
		speed = 0.5f + GM.getLevel() / 3;
		limiar = -135;
		
		if(GM.isInverted()){
			inverted = true;
			limiar*=-1;
			speed*=-1;
		}
		// A piece that matches the rule at birth must be hit before it reaches limiar, or furnace
		// penalizes it.
		if(GM.checkPiece(color, shape)){
			bornOnRule = true;
		}else{
			bornOnRule = false;
		}
	}
	public void checkBornOnRule(){
		if (GM != null) {
			if(!GM.checkPiece(color, shape)){
				bornOnRule = false;
			}
		}
	}
	public void reborn(int posX, int posY, int posZ){
		dummy = false;
		this.gameObject.transform.position = new Vector3(posX, posY, posZ);
		speed = 0.5f + GM.getLevel() / 3;
		limiar = -135;

		if(inverted){
			limiar*=-1;
			speed*=-1;
		}
		if(GM.checkPiece(color, shape)){
			bornOnRule = true;
		}else{
			bornOnRule = false;
		}
	}

	
	void Update () { 
		
		// moving is rebuilt here every frame, so OnPauseGame's change lasts only while the time
		// scale is 0 or the piece is a dummy.
		if(Time.timeScale == 0 || dummy)
		{
			moving = false;
		}  
		else
		{
			moving = true;
			
			
		}
		if(moving){
			checkSlowEffect ();
			transform.position = new Vector3(transform.position.x,transform.position.y - speed * (Time.deltaTime * 85),transform.position.z);
			if(inverted){
				if(transform.position.y >= limiar && !dummy){
					furnace();
				}
			}else{
				if(transform.position.y <= limiar && !dummy){
					furnace();
				}
			}
		}
	}

	public void OnPauseGame(){
		moving = false;
	}	

	public void invertSpeed(){
		// Cleared first so that a piece past ±150, sent straight to furnace, is removed by
		// dispatch with no sound or lost life.
		bornOnRule = false;
		if(inverted){
			inverted = false;
			if(transform.position.y <= 150){
				limiar*=-1;
				speed = Mathf.Abs(speed);
			}else{
				furnace ();
			}
			
		}else{
			inverted = true;
			if(transform.position.y >= -150){
				limiar*=-1;
				speed = -Mathf.Abs(speed);
			}else{
				furnace ();
			}
		}
		
	}
	
	public void furnace(){
		if (!dummy) {
			if(bornOnRule){
				if(gSettings.soundOn){
					soundWrong.Play();
				}
				reset ();
			}else{
				dispatch();
			}
		}
	}

	public void gameOverDestroy(){
		Destroy(this.gameObject);
	}
	
	public void checkSlowEffect(){
		if(slowDown){
			// Slow mode halves the base speed for the current level, keeping an inverted piece
			// rising.
			speed = (0.5f + GM.getLevel() / 3) / 2;
			if(inverted){
				speed*=-1;
			}
		}
		
	}

	public void speedDown(){
		previousSpeed = 0.5f + GM.getLevel() / 3;
		slowDown = true;
	}

	public void speedUp(){
		slowDown = false;
	}

	public void reset(){
		// Without an extra life the shared speed, slow flag and threshold are restored before game
		// over; otherwise the piece bursts and the life is spent.
		if (!GM.hasExtraLife) {
			speed = 1;
			slowDown = false;
			limiar = -135;
			GM.gameover();
		}else{
			StartCoroutine ( destroy() );
			GM.removeExtraLife();
		}
	}

	public void hit(){
		if (!dummy) {
			// Set before checking, so later hits on the same piece are ignored.
			dummy = true;
			if(GM.checkHit(color,shape)){
				if(gSettings.soundOn){
					soundPiece.Play();
				}
				StartCoroutine ( destroy() );
			}else{
				if(gSettings.soundOn){
					soundWrong.Play();
				}
				reset();
			}
		}
	}
	
	public IEnumerator destroy()
	{
		dummy = true;
		anim.SetInteger("burst", 1);
		// WaitForSeconds uses scaled time, so the burst holds while the game is paused.
		yield return new WaitForSeconds(0.3f);
		anim.SetInteger("burst", 0);
		dispatch();
		moving = false;
	}

	public void dispatch(){
		if(!dummy){
			dummy = true;
		}
		Destroy(this.gameObject);
	}
}
