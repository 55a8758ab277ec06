using UnityEngine;
using System.Collections;

[System.Serializable]
public class GameManager : MonoBehaviour{

	private int contador; // conta as rodadas
	private int changeCount; // conta as mudancas randomicas de regra na fase 8
	/// <summary>
	/// x holds the color id and y the shape id; both nonzero means a compound rule where a piece
	/// must match both.
	/// </summary>
	private Vector2 rule; //stores whats the rule of the game
	private	Vector2 previousRule; //stores the rule from the previous round
	
	private bool isRuleColor; // checa se a regra eh de cor ou de forma
	private bool doubleScore;
	private float countDoubleScore; // conta 10 segundos para desligar as decoracoes de background
	private int level; // controla o nivel que o jogador esta no jogo
	
	private Creator creator;
	private int score;
	private bool epic;
	private bool over;

	public int nextChange; //controla a proxima troca de cor random da fase 8

	//pra contar as estrelas
	public bool gotDoublePoints;
	public bool gotReverse;
	public bool gotExtraLife;
	public bool gotSlow;
	public bool gotMaster;

	public int circleCount;	// contador de circulos destruidos
	public int squareCount;	// contador de quadrados destruidos
	public int triangleCount; // contador de triangulos destruidos
	public int redCount; // contador de vermelho destruido
	public int blueCount; // contador de azul destruido
	public int yellowCount; // contador de amarelo destruido

	public int slowCount; // contador de vezes que desceu o power de slow
	public int masterCount; // contador de vezes que desceu o power de master
	public int reverseCount; // contador de vezes que desceu o power de reverse
	public int reverse2; // contador de vezes que desceu o power de reverse
	public int extraLife3; // contador de vezes que desceu o power de extralife
	public int starCount; // contador de vezes que todos os powers desceram pelo menos 1x
	
	public GameObject objRule; // para acessar o componente da regra
	public GameObject backColor; // para mudar a cor do fundo na mudanca de regra
	private bool firstRule; //controle da mudanca de regra
	private bool doubleRule; // sorteia se a proxima regra eh composta (forma e cor) ou simples
	private bool inverted; // vira os pontos ganhos

	private string redtxt;
	private string bluetxt;
	private string yellowtxt;
	private string squaretxt;
	private string circletxt;
	private string triangletxt;

	public GameSettings gSettings;

	public bool pauseAllowed; // controle para liberar o botao de pause	
	public bool hasExtraLife; // controla se tem vida extra

	
	private TextMesh contadortxt; //pontuação do jogador
	private TextMesh leveltxt; //level do jogador
	private backgroundskin background; // background da fase

	private bool speedUp; //acelera as peças	


	private bool slowDown; //reduz a velocidade das peças

	private bool oneRule;


	// Use this for initialization
	public virtual void Start () {

		if(PlayerPrefs.GetInt("NoAds") == 0)
			GameObject.Find("AdFull").SendMessage("cacheFullAd");
	
		contadortxt = (TextMesh)GameObject.Find("contador").GetComponent(typeof(TextMesh));
		leveltxt = (TextMesh) GameObject.Find("leveltxt").GetComponent(typeof(TextMesh));

		background = (backgroundskin)GameObject.Find("Background").GetComponent(typeof(backgroundskin));
		gSettings = (GameSettings)GameObject.Find("GameSettings").GetComponent(typeof(GameSettings));

		((GameSettings)GameObject.Find("GameSettings").GetComponent(typeof(GameSettings))).checkBannerGamepPlay();
		checkTexts();

		backColor = GameObject.Find("back color").gameObject;
		objRule = GameObject.Find("Rule").gameObject;

		resetVals(); 
		creator = (Creator) GameObject.Find("Creator").GetComponent(typeof(Creator)); //inicia a criacao de retangulos
        startingRule(); // starta a primeira regra
		Application.targetFrameRate = 60; // roda em 60 FPS

		contadortxt.text = score.ToString();	
	}

	public virtual void checkTexts(){
		if(Application.systemLanguage == SystemLanguage.Portuguese ){
			redtxt = "Vermelho";
			bluetxt = "Azul";
			yellowtxt = "Amarelo";
			squaretxt = "Quadrado";
			circletxt = "Circulo";
			triangletxt = "Triangulo";
		}else{
			redtxt = "Red";
			bluetxt = "Blue";
			yellowtxt = "Yellow";
			squaretxt = "Square";
			circletxt = "Circle";
			triangletxt = "Triangle";
		}
	}
	public virtual void resetVals(){

		PlayerPrefs.SetInt("NewBest", 0);
		pauseAllowed = true;

		//controle de mudanca de regra na fase 6 pra frente
		doubleRule = false;

		gotReverse = false;
		gotDoublePoints = false;
		gotExtraLife = false;
		gotSlow = false;
		gotMaster = false;

		over = false;

		contador = 0;
		changeCount = 0;
		score = 0;
		countDoubleScore = 0;
		PlayerPrefs.SetInt("gotStar", 0);

		epic = false; // flag da fase 5

		firstRule = true;

		doubleScore = false;
		inverted = false;
		hasExtraLife = false;

		previousRule.x = 0;
		previousRule.y = 0;

		level = 1;
	}

	public virtual void resetCount(){
		slowCount = 0;
		masterCount = 0;
		starCount = 0;
		reverse2 = 0;
		extraLife3 = 0;

		circleCount = 0;
		squareCount = 0;
		triangleCount = 0;
		redCount = 0;
		blueCount = 0;
		yellowCount = 0;
	}

	/// <summary>
	/// Alternates between a pure color and a pure shape rule using previousRule; since resetVals
	/// zeroes previousRule, the first rule is always a color, red or blue.
	/// </summary>
	public virtual void startingRule(){ // primeira mudanca de regra aleatoria 

		float coin = Random.Range(0f, 1f); // moeda para escolher regra e mudar a cor ou a forma

		// checa qual a ultima regra, e caso tenha sido cor segue a logica inversa
		if(previousRule.x == 0){ 
			// Random.Range with ints excludes the maximum, so this draws 1 or 2; yellow and
			// triangle never appear from this method.
			rule.x = Random.Range(1, 3); // sorteia a regra de cor
			rule.y = 0;
			nameColor((int) rule.x);

		}else if(previousRule.y == 0){ //caso teha sido forma a regra logica inversa
			rule.y = Random.Range(1, 3); // sorteia a regra de forma
			rule.x = 0;
			nameShape((int) rule.y);
		}

		// The first rule of a round is shown silently; firstRule also suppresses the background
		// flash in nameColor and nameShape.
		if(firstRule == false){ // caso nao seja a primeira regra(objeto se inicia sem audio) som que avisa jogador que mudou regra
			if(gSettings.soundOn == true)
				objRule.GetComponent(typeof(AudioSource)).audio.Play();
		}else
			firstRule = false; // destranca a mudanca de regra 

		// previousRule must be updated before pieces re-check, since later draws read it to avoid
		// repeating the same value.
		previousRule.x = rule.x; //atualiza a regra antiga 
		previousRule.y = rule.y; //atualiza a regra antiga 

		// Pieces already falling are told to re-evaluate against the new rule.
		GameObject[] objects = GameObject.FindGameObjectsWithTag("piece"); // pega todos o spiece 
		foreach (GameObject piece in objects){
            piece.SendMessage("checkBornOnRule", SendMessageOptions.DontRequireReceiver);
        }
	}

	/// <summary>
	/// Used from level 4 on; from level 6 a compound rule may be drawn.
	/// </summary>
	public virtual void changeRule(){ // a partir da fase 6 muda as regras logo no ultimo momento
		float coin = 0;

		if(level >= 6){ //sorteia se a regra sera simples ou composta, bem mais dificil

			coin = Random.Range(0f, 1f);

			// coin is in [0,1], so roughly a 40% chance of a compound rule.
			if(coin > .6f) //probabilidade de 40% da regra ser composta
				doubleRule = true;
			else
				doubleRule = false; // significa que eh so cor ou so forma

		}


		// checa qual a ultima regra, e caso tenha sido cor segue a logica inversa
		if(previousRule.x != 0 && previousRule.y != 0){ //veio dupla
			coin = Random.Range(0f, 1f);
			if(doubleRule == true){ // a nova regra sera dupla
				rule.x = randomRuleX();
				rule.y = randomRuleY();

				nameColorShape((int) rule.x, (int)rule.y);
			}else{

				if(coin > .5f){ // regra de cor
					rule.x = randomRuleX2();
					nameColor((int) rule.x);
					rule.y = 0;
				}else{ //regra de forma
					rule.y = randomRuleY2();
					nameShape((int) rule.y);
					rule.x = 0;
				}
			}
		}else if( (previousRule.x == 0 && previousRule.y != 0) ){//veio forma
			coin = Random.Range(0f, 1f);
			
			if(doubleRule == true){ // a nova regra sera dupla
				rule.x = randomRuleX();
				rule.y = randomRuleY();
				nameColorShape((int) rule.x, (int)rule.y);
			}else if(coin > .5f){ // regra de cor
				rule.x = randomRuleX();
				nameColor((int) rule.x);
				rule.y = 0;
			}else{ //regra de forma
				rule.y = randomRuleY2();
				nameShape((int) rule.y);
				rule.x = 0;
			}

		}else if((previousRule.x != 0 && previousRule.y == 0)){ //veio cor

			coin = Random.Range(0f, 1f);
			if(doubleRule == true){ // a nova regra sera dupla
				rule.x = randomRuleX();
				rule.y = randomRuleY();
				nameColorShape((int) rule.x, (int)rule.y);
			}else if(coin > .5f){ // regra de forma
				rule.y = randomRuleY();
				nameShape((int) rule.y);
				rule.x = 0;
			}else{ //regra de cor
				rule.x = randomRuleX2();
				nameColor((int) rule.x);
				rule.y = 0;
			}
		}

		if(gSettings.soundOn == true)
			objRule.GetComponent(typeof(AudioSource)).audio.Play();
		previousRule.x = rule.x;
		previousRule.y = rule.y;

		GameObject[] objects = GameObject.FindGameObjectsWithTag("piece");
		foreach (GameObject piece in objects){
            piece.SendMessage("checkBornOnRule", SendMessageOptions.DontRequireReceiver);
        }

	}
	public virtual int randomRuleX(){ // primeiro sorteio eh de regra de cor 

		float coin = Random.Range(0f, 1f);

		int i =0;


		// Yellow is offered only once unlocked and never in compound rules, keeping compound draws
		// to red or blue.
		if(level >= creator.yellowUnlockedOn && doubleRule != true)
			i = Random.Range(1,4);
		else
			i = Random.Range(1,3);


		return i;
	}

	public virtual int randomRuleY(){ // primeiro sorteio eh de regra de forma 

		float coin = Random.Range(0f, 1f);
		
		int i =0;

		
		// Triangle follows the same unlock rule and is also left out of compound rules.
		if(level >= creator.triangleUnlockedOn && doubleRule != true)
			i = Random.Range(1,4);
		else
			i = Random.Range(1,3);
		
		
		return i;
	}
	/// <summary>
	/// Returns a shape different from previousRule.y. If previousRule.y is 0 none of the branches
	/// match and 0 comes back, which turns the rule into "no shape".
	/// </summary>
	public virtual int randomRuleY2(){ // sorteia a forma que veio da regra anterior
		
		float coin = Random.Range(0f, 1f);
		
		int i =0;
		float px = previousRule.y;

		//checa qual eh a nova regra de forma
		if(px == 1){ //veio circulo

			if(level >= creator.triangleUnlockedOn){ //testa se triangle foi liberado
				if(coin > .5f)
					i =3;
				else
					i =2;
			}else{
				i =2;
			}

		}else if(px == 2){ //veio quad

			if(level >= creator.triangleUnlockedOn){ //testa se triangle foi liberado
				if(coin > .5f)
					i =1;
				else
					i =3;
			}else{
				i =1;
			}

		}else if(px == 3){ //veio triangle
			if(coin > .5f)
				i =1;
			else
				i=2;
		}

		return i;
	}
	/// <summary>
	/// Same as randomRuleY2 but for colors against previousRule.x; a 0 previous color also yields
	/// 0.
	/// </summary>
	public virtual int randomRuleX2(){ // sorteia a cor que veio da regra anterior
		
		float coin = Random.Range(0f, 1f);
		
		int i =0;
		float px = previousRule.x;
		
		//checa qual eh a nova regra de cor
		if(px == 1){ //veio vermelho
			
			if(level >= creator.yellowUnlockedOn){ //testa se amarelo foi liberado
				if(coin > .5f)
					i =3;
				else
					i =2;
			}else{
				i =2;
			}
			
		}else if(px == 2){ //veio azul
			
			if(level >= creator.yellowUnlockedOn){ //testa se amarelo foi liberado
				if(coin > .5f)
					i =1;
				else
					i =3;
			}else{
				i =1;
			}
			
		}else if(px == 3){ //veio amarelo
			if(coin > .5f)
				i =1;
			else
				i=2;
		}
		
		return i;
	}

	/// <summary>
	/// In Portuguese the shape comes before the color on the rule cube, matching the word order of
	/// that language.
	/// </summary>
	public virtual void nameColorShape(int idColor, int idShape){ // reescreve o cubo da cor e forma
		string s = string.Empty;
		switch(idColor){
		case 1: 
			s = redtxt;
			break;
		case 2: 
			s = bluetxt;
			break;
		case 3: 
			s = yellowtxt;
			break;
		}

		string s2 = string.Empty;
		switch(idShape){
		case 1: 
			s2 = circletxt;
			break;
		case 2: 
			s2 = squaretxt;
			break;
		case 3: 
			s2 = triangletxt;
			break;
		}

		//depencendo do idioma a regra muda de posicao no cubo
		if(Application.systemLanguage == SystemLanguage.Portuguese ){ 
			( (TextMesh) objRule.GetComponent(typeof(TextMesh))).text = s2 + " \n" + s;
		}else{
			( (TextMesh) objRule.GetComponent(typeof(TextMesh))).text = s + " \n" + s2;
		}

		//muda o fundo na volta pra frente suavemente
		iTween.ColorTo(backColor, iTween.Hash("r", 1f, "g", .21568627f, "b", .0f, "time", .01f));
		iTween.ColorTo(backColor, iTween.Hash("r", .2745098f, "g", .21568627f, "b", .7294118f, "time", .01f, "delay", .1f));
		iTween.ColorTo(backColor, iTween.Hash("r", 1f, "g", .8f, "b", .0f, "time", .01f, "delay", .2f));
		// Ends the quick red, blue, yellow flash, each step 0.1 s apart, on a white value.
		iTween.ColorTo(backColor, iTween.Hash("r", 255f, "g", 255f, "b", 255f, "time", .01f, "delay", .3f));

		//chama o efeito de laser na parte frontal, ultimas fases
		if(epic == true)
			objRule.SendMessage("changeColor");
	}

	public virtual void nameColor(int id){ // reescreve o cubo da cor

		switch(id){
		case 1: 
			( (TextMesh) objRule.GetComponent(typeof(TextMesh))).text = redtxt;
			break;
		case 2: 
			( (TextMesh) objRule.GetComponent(typeof(TextMesh))).text = bluetxt;
			break;
		case 3: 
			( (TextMesh) objRule.GetComponent(typeof(TextMesh))).text = yellowtxt;
			break;
		}

		// The first rule of the round skips the flash because firstRule is still true here;
		// startingRule clears it only after calling this method.
		if(firstRule == false){
			//muda a textura do fundo
			iTween.ColorTo(backColor, iTween.Hash("r", 1f, "g", .21568627f, "b", .0f, "time", .01f));
			iTween.ColorTo(backColor, iTween.Hash("r", .27450982f, "g", .21568627f, "b", .729411828f, "time", .01f, "delay", .1f));
			iTween.ColorTo(backColor, iTween.Hash("r", 1f, "g", .8f, "b", .0f, "time", .01f, "delay", .2f));
			iTween.ColorTo(backColor, iTween.Hash("r", 255f, "g", 255f, "b", 255f, "time", .01f, "delay", .3f));
		}

		if(epic == true)
			objRule.SendMessage("changeColor"); // muda as cores do efeito do laser frontal
	}
	
	public virtual void nameShape(int id){ // reescreve o cubo da forma
		
		switch(id){
		case 1: 
			( (TextMesh) objRule.GetComponent(typeof(TextMesh))).text = circletxt;
			break;
		case 2: 
			( (TextMesh) objRule.GetComponent(typeof(TextMesh))).text = squaretxt;
			break;
		case 3: 
			( (TextMesh) objRule.GetComponent(typeof(TextMesh))).text = triangletxt;
			break;
		}

		if(firstRule == false){
			//muda o fundo com efeito de degrade de volta pro original
			iTween.ColorTo(backColor, iTween.Hash("r", 1f, "g", .21568627f, "b", .0f, "time", .01f));
			iTween.ColorTo(backColor, iTween.Hash("r", .27450982f, "g", .21568627f, "b", .729411828f, "time", .01f, "delay", .1f));
			iTween.ColorTo(backColor, iTween.Hash("r", 1f, "g", .8f, "b", .0f, "time", .01f, "delay", .2f));
			iTween.ColorTo(backColor, iTween.Hash("r", 255f, "g", 255f, "b", 255f, "time", .01f, "delay", .3f));
		}

		if(epic == true)
			objRule.SendMessage("changeColor"); // muda as cores do efeito do laser frontal

	}

	public virtual void randomRule(){
	}

	public virtual void Update () {
		if(!over)
			checkPowers();
	}

	/// <summary>
	/// Only one power runs its timer at a time thanks to the else-if chain, and all share
	/// countDoubleScore with a 10 second limit.
	/// </summary>
	public virtual void checkPowers(){ // metodos de power ups
		
		if(doubleScore == true){
			countDoubleScore += Time.deltaTime;
			
			if(countDoubleScore >= 10){
				background.backdefault();
				doubleScore = false;
				countDoubleScore = 0;
				creator.getNextStar();
				creator.isStarAllowed = true;
			}
				
		}else if(inverted == true){
			countDoubleScore += Time.deltaTime;
			
			if(countDoubleScore >= 10){
				background.backdefault();
				
				// Inverting again restores the original direction of the pieces, so invertSpawn
				// and this call must stay paired.
				invertObjectSpeed();
				inverted = false;
				countDoubleScore = 0;
				
				// Restores the spawn base moved to -170 by invertSpawn.
				creator.changeBasePos(170);
				creator.getNextStar();
				creator.isStarAllowed = true;
			}
		}else  if(slowDown == true){
			countDoubleScore += Time.deltaTime;
			
			if(countDoubleScore >= 10){
				
				((loader) GameObject.Find("Music").GetComponent(typeof(loader))).backNormal();
				background.backdefault();
				slowDown = false;
				creator.getNextStar();
				creator.isStarAllowed = true;
				
				countDoubleScore = 0;
				
				GameObject[] objects = GameObject.FindGameObjectsWithTag("piece");
				foreach (GameObject piece in objects){
					// Undoes the speedDown sent to pieces in slowTime.
					piece.SendMessage("speedUp", SendMessageOptions.DontRequireReceiver);
				}
			}
		}else if(oneRule == true){
			countDoubleScore += Time.deltaTime;
			
			if(countDoubleScore >= 10){

				oneRule = false;
				creator.getNextStar();
				creator.isStarAllowed = true;
				creator.specialRule = false;
				countDoubleScore = 0;
				background.backdefault();

			}
		}
		
	}

	public virtual float getLevel(){
		return level;
		
	}

	public virtual bool isInverted(){ // metodo que retorna se o power invert ta ativo
		return inverted;
	}
	public virtual int getRuleX(){ // metodo que retorna a regra de cor da rodada
		return (int) rule.x;
		
	}
	public virtual int getRuleY(){ // metodo que retorna a regra de forma da rodada
		return (int) rule.y;
		
	}
	public virtual int getScore(){
		return score;
	}

	public virtual void gotStarCount(){ // ganhar a estrela da power up da 3 pontos
		score = score + 3;
		contadortxt.text = score.ToString();
	}

	public virtual void countUp(){  //metodo que eh chamado quando acerta a regra
		
		// contador is frozen during the master power, so levels and rule changes wait until it
		// ends, but score still rises below.
		if(oneRule == false) // incremetna o contador pra mudar de fase, so se nao tiver em master
			contador ++;

		// Both double points and reverse give 2 points per hit.
		if(doubleScore == true || inverted == true)
			score = score + 2;
		else
			score++;

		// Each threshold is paired with the current level, so reaching a count again after the
		// level has moved on cannot re-trigger an older step.
		if(contador == 3 && level == 1){ // casto a pontuacao de a mudar o level entra no metodo levelUp()
			level = 2;
			creator.levelUp();
			startingRule();
		}else if(contador == 6 && level == 2){
			level = 3;
			creator.levelUp();
			startingRule();
		}else if(contador == 10 && level == 3){
			level = 4;
			creator.levelUp();
			changeRule();
		}else if(contador == 15 && level == 4){
			level = 5;
			epic = true;
			creator.levelUp();
			changeRule();
		}else if(contador == 21 && level == 5){
			level = 6;
			creator.levelUp();
			changeRule();
		}else if(contador == 30 && level == 6){
			level = 7;
			creator.levelUp();
			changeRule();
		}else if(contador == 40 && level == 7){
			level = 8;
			creator.levelUp();
			changeRule();
			// nextChange lands 5 to 14 hits after the level-8 step, since Random.Range with ints
			// excludes the upper bound; at contador 40 it falls between 45 and 54.
			nextChange = Random.Range(5, 15) + contador;//sorteia o intervalo do proximo change na fase 8
		}else if(contador == nextChange && oneRule == false){
			level = level + 1;
			changeRule();
			// Later gaps are 1 to 14 hits, so rule changes get more frequent than the first one at
			// level 8.
			nextChange = Random.Range(1, 15) + contador;//sorteia o intervalo do proximo change na fase 8
		}

		// This check runs on every hit from level 10 on, not only on the step that reaches it, so
		// turnOn is called repeatedly.
		if(level == 10) // preparar Night Mode
			( (CrazyBack) GameObject.Find("Background 2").GetComponent(typeof(CrazyBack))).turnOn();

		contadortxt.text = score.ToString();
		leveltxt.text = level.ToString();
	}



	public virtual void addCountPiece(int color, int shape){ //metodo que soma as cores e formas das pecas destruidas

		if(slowDown == true)
			slowCount++;
		
		if(oneRule == true)
			masterCount++;
		
		if(inverted == true)
			reverseCount++;
		
		switch(shape){
		case 1: 
			circleCount++;
			break;
		case 2:
			squareCount++;
			break;
		case 3:
			triangleCount++;
			break;
		}

		switch(color){
		case 1: 
			redCount++;
			break;
		case 2:
			blueCount++;
			break;
		case 3:
			yellowCount++;
			break;
		}
	}

	/// <summary>
	/// Scores and counts the piece only on a hit; checkPiece performs the same test without side
	/// effects.
	/// </summary>
	public virtual bool checkHit(int color, int shape){ // checa se a peca satisfaz a regra 
		
		bool hit = false; // flag que salva se ouve hit ou nao

		// A compound rule needs both ids to match; a single rule ignores the other axis.
		if(rule.x == 0){ // checa a regra x, primeiro a regra eh so de forma
			if(rule.y == shape){ 
				countUp();
				hit = true;
			}
		}else if(rule.y == 0){ //checa a segunda opcao de regra, so de cor
			if(rule.x == color){ 
				countUp();
				hit = true;
			}
		}else if(rule.x == color && rule.y == shape){ // checa a terceira opcao, quando a regra eh dupla, forma e cor
			countUp();
			hit = true;
		}

		//soma o contador de cada cor e forma destruida
		if(hit == true)
			addCountPiece(color, shape);

		return hit; //retorna se ouve hit ou nao
	}

	public virtual bool checkPiece(int color, int shape){ //checa a regra e retorna se ta tudo ok
		bool hit = false;

		if(rule.x == 0){ //sem regra de cor
			if(rule.y == shape){ // so regra de forma
				hit = true;
			}
		}else if(rule.y == 0){ //so regra de cor
			if(rule.x == color){ 
				hit = true;
			}
		}else if(rule.x == color && rule.y == shape){
			hit = true;
		}

		return hit;
	}
	
	public virtual void startDoubleScore(){ // inicia o power de dobrar os pontos

		gotDoublePoints = true;
		starCount++;

		// The shadow bar moves over 9.8 s, just under the 10 second power duration in checkPowers.
		powerTimer(-32, -282);

		creator.isStarAllowed = false;

		doubleScore = true;
		background.pointsx2();
	}

	public virtual void slowTime(){ //inicia o power de diminuir o tempo

		gotSlow = true;
		starCount++;

		powerTimer(-32, -282);

		((loader) GameObject.Find("Music").GetComponent(typeof(loader))).half();
		creator.isStarAllowed = false;


		GameObject[] objects = GameObject.FindGameObjectsWithTag("piece");
		foreach (GameObject piece in objects){
			piece.SendMessage("speedDown", SendMessageOptions.DontRequireReceiver);
		}

		slowDown = true;
		background.slow();
	}

	public virtual void setOneRule(){ //inicia o power de prever a proxima regra

		starCount++;
		gotMaster = true;

		powerTimer(-32, -282);

		oneRule = true;

		creator.isStarAllowed = false;
		// The creator receives the rule active right now, which master keeps for its duration.
		creator.getSpecialRule((int) rule.x, (int) rule.y);

		background.samerule();

	}

	public virtual void powerTimer(int initPos, int finalPos){ //roda a icone da barra dos powers horizontalmente

		Vector3 pos2 = GameObject.Find("RightShadow").transform.position;
		pos2.y = initPos;
		GameObject.Find("RightShadow").transform.position = pos2;
		
		Vector3 pos1 = GameObject.Find("LeftShadow").transform.position;
		pos1.y = initPos;
		GameObject.Find("LeftShadow").transform.position = pos1;

		iTween.MoveTo(GameObject.Find("RightShadow").gameObject, iTween.Hash("y", finalPos, "easetype", "linear", "time", 9.8f));
		iTween.MoveTo(GameObject.Find("LeftShadow").gameObject, iTween.Hash("y", finalPos, "easetype", "linear", "time", 9.8f));


	}

	public virtual void invertSpawn(){ // inicia o power de inverter o lado que a peca nasce

		starCount++;
		gotReverse = true;

		reverse2++;

		// Reverse uses its own shadow positions, unlike the other timed powers.
		powerTimer(12, 248);
		// Pieces already on screen are reversed before the spawn side changes, so old and new
		// pieces move in the same direction.
		invertObjectSpeed();

		creator.isStarAllowed = false;

		inverted = true;
		creator.changeBasePos(-170);

		background.invert();
		
	}

	public virtual void extraLife(){ //inicia o power de ter uma vida extra

		starCount++;
		extraLife3++;
		gotExtraLife = true;
		hasExtraLife = true;

		Vector3 pos1 = GameObject.Find("ExtraLifeBars").transform.position;
		// The bars are shown by moving them to z 0; removeExtraLife hides them by moving them to z
		// -200.
		pos1.z = 0;
		GameObject.Find("ExtraLifeBars").transform.position = pos1;
	}

	public virtual void removeExtraLife(){ // remove a vida extra 
		hasExtraLife = false;

		Vector3 pos1 = GameObject.Find("ExtraLifeBars").transform.position;
		pos1.z = -200;
		GameObject.Find("ExtraLifeBars").transform.position = pos1;
	}

	public virtual void invertObjectSpeed(){ //inverte a velodidade das pecas

		GameObject[] objects = GameObject.FindGameObjectsWithTag("piece");
		foreach (GameObject piece in objects){
			piece.SendMessage("invertSpeed", SendMessageOptions.DontRequireReceiver);
		}
	}

	public virtual IEnumerator restart(){ //metodo demorado para o inicio da animaco de mudanca de estado

		GameObject[] objects = GameObject.FindGameObjectsWithTag("piece");
		foreach (GameObject piece in objects){
			piece.SendMessage("gameOverDestroy", SendMessageOptions.DontRequireReceiver);
		}

		// Gives pieces time to play their destroy before the game-over panel slides in and the
		// scene changes.
		yield return new WaitForSeconds(.2f);


		Vector3 pos1 = GameObject.Find("GameOver").transform.position;
		pos1.x = -350;
		GameObject.Find("GameOver").transform.position = pos1;


		yield return new WaitForSeconds(.2f);

		System.GC.Collect();
		
		// Loads the scene at build index 2.
		Application.LoadLevel(2);
		
	}	

	public virtual void gameover(){ // metodo chacodo quando acaba o jogo

		pauseAllowed = false;

		GameObject.Destroy(GameObject.Find("Background 2").gameObject);

		gSettings.shouldAskReview();

		GameObject.Destroy(GameObject.Find("RightShadow").gameObject);
		GameObject.Destroy(GameObject.Find("LeftShadow").gameObject);

		// Lifetime totals in PlayerPrefs grow by this round's counts; resetVals does not clear the
		// counts, only resetCount does.
		int figures = PlayerPrefs.GetInt("TotalDestroyed");
		figures+=triangleCount + squareCount + circleCount;
		PlayerPrefs.SetInt("TotalDestroyed", figures);

		int circFigure = PlayerPrefs.GetInt("CirclesDestroyed");
		circFigure+=circleCount;
		PlayerPrefs.SetInt("CirclesDestroyed", circFigure);
		
		int squareFigure = PlayerPrefs.GetInt("SquaresDestroyed");
		squareFigure+=squareCount;
		PlayerPrefs.SetInt("SquaresDestroyed", squareFigure);
		
		int triangFigure = PlayerPrefs.GetInt("TrianglesDestroyed");
		triangFigure+=triangleCount;
		PlayerPrefs.SetInt("TrianglesDestroyed", triangFigure);


		int colorrect = PlayerPrefs.GetInt("RedDestroyed");
		colorrect+=redCount;
		PlayerPrefs.SetInt("RedDestroyed", colorrect);

		int bluerect = PlayerPrefs.GetInt("BlueDestroyed");
		bluerect+=blueCount;
		PlayerPrefs.SetInt("BlueDestroyed", bluerect);

		int yellrect = PlayerPrefs.GetInt("YellowDestroyed");
		yellrect+=yellowCount;
		PlayerPrefs.SetInt("YellowDestroyed", yellrect);

		int starFigure= PlayerPrefs.GetInt("StarsDestroyed");
		starFigure+= starCount;
		PlayerPrefs.SetInt("StarsDestroyed", starFigure);

		if(PlayerPrefs.GetInt("FirstScore") == 0){
			PlayerPrefs.SetInt("FirstTime", -1);
			PlayerPrefs.SetInt("FirstScore", 1);
			GameObject.Find("DataSender").SendMessage("FirstScore", score);
		}
		// MaxLevel is raised only when beaten, and score is what is sent along with it.
		int maxlevel = PlayerPrefs.GetInt("MaxLevel");
		if(level > maxlevel){
			PlayerPrefs.SetInt("MaxLevel", level);
			GameObject.Find("DataSender").SendMessage("MaxLevel", score);
		}




		// Setting over stops checkPowers in Update, so no power timer ends after game over.
		over = true;
		
		// Only the Creator component is destroyed here; its GameObject stays.
		GameObject.Destroy(creator);
		// saveStats must run before best score handling since it also increments GamesPlayed used
		// for the average.
		saveStats();

		int best = PlayerPrefs.GetInt("Best");


		if(score > best){
			PlayerPrefs.SetInt("Best", score);
			
			GameObject.Find("Leaderboard").SendMessage("sendScore", score);
			
			GameObject.Find("DataSender").SendMessage("BestScore", score);
			
			((TextMesh) GameObject.Find("bestscoretxt").GetComponent(typeof(TextMesh))).text = string.Empty;
			((TextMesh) GameObject.Find("Text Score").GetComponent(typeof(TextMesh))).text = string.Empty;
			((TextMesh) GameObject.Find("Text Your Best").GetComponent(typeof(TextMesh))).text = string.Empty;
			
			((TextMesh) GameObject.Find("Text New Best Score 1").GetComponent(typeof(TextMesh))).text = "NEW BEST";
			((TextMesh) GameObject.Find("Text New Best Score 2").GetComponent(typeof(TextMesh))).text = "SCORE";

			Vector3 pos1 = GameObject.Find("scaleMedal").transform.localPosition;
			pos1.z = -20;
			GameObject.Find("scaleMedal").transform.localPosition = pos1;

			PlayerPrefs.SetInt("NewBest", 1);

		}else{
			((TextMesh) GameObject.Find("bestscoretxt").GetComponent(typeof(TextMesh))).text = PlayerPrefs.GetInt("Best").ToString();
		}
		((Missions) GameObject.Find("Faixa Missions").GetComponent(typeof(Missions))).checkMissions();
		
		((loader) GameObject.Find("Music").GetComponent(typeof(loader))).gameOverMusic();
		
		// Every object in the scene is offered gameOverDestroy; the ones without that method
		// ignore it.
		GameObject[] gos = (GameObject[])GameObject.FindObjectsOfType(typeof(GameObject));
		foreach (GameObject go in gos){
			go.SendMessage("gameOverDestroy", SendMessageOptions.DontRequireReceiver);
		}
		
	


		((TextMesh) GameObject.Find("currentscoretxt").GetComponent(typeof(TextMesh))).text = score.ToString();
		
		Vector3 darkPos1 = GameObject.Find("Dark Backscreen").transform.position;
		
		darkPos1.x = 0;
		GameObject.Find("Dark Backscreen").transform.position = darkPos1;
		

	}

	public virtual void saveStats(){ //salva as estatisticas do jogo
		
		int games = PlayerPrefs.GetInt("GamesPlayed");
		games++;
		PlayerPrefs.SetInt("GamesPlayed", games);
		
		GameObject.Find("DataSender").SendMessage("gamesPlayed", games);
		
		int score2 = PlayerPrefs.GetInt("TotalScore");
		score2+= score;
		PlayerPrefs.SetInt("TotalScore", score2);

		int avaScore = PlayerPrefs.GetInt("AverageScore");

		// Integer division: total 250 over 3 games gives 83. games is at least 1 here because it
		// was incremented just above.
		int ave = score2/games;
		PlayerPrefs.SetInt("AverageScore", ave);
		
		GameObject.Find("DataSender").SendMessage("AverageScore", ave);
		
		((TextMesh) GameObject.Find("averagetxt").GetComponent(typeof(TextMesh))).text = ave.ToString();

		
		// An average equal to or above the stored one rotates the arrow; avaScore is read before
		// being overwritten.
		if(ave >= avaScore){


			Quaternion rot = GameObject.Find("arrowAverage").transform.rotation;
			// This writes the raw quaternion z component, not an angle in degrees.
			rot.z = 180;
			GameObject.Find("arrowAverage").transform.rotation = rot;
		}else{
			Quaternion rot = GameObject.Find("arrowAverage").transform.rotation;
			rot.z = 0;
			GameObject.Find("arrowAverage").transform.rotation = rot;
		}
		
	}



}
