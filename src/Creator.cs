/*
 * Spawns shape pieces and a star at timed intervals in a Unity scene. Start picks a random order
 * for the nine colour and shape prefabs with setShapes, sets the level and base height, and starts
 * the star countdown. Update then counts scaled time, and each time it reaches pacing it either
 * repositions the star or calls getSpawnPosition. getSpawnPosition chooses one to three x
 * positions and passes each one to createObject. createObject picks the prefab to instantiate from
 * the current level, or from a colour and shape rule set through getSpecialRule. Calls share
 * state: level, basePos, the star countdown and the counters that space out multi-piece waves.
 */
using UnityEngine;

public class Creator : MonoBehaviour {

	/// <summary>
	/// Prefabs for the nine colour and shape pairs. createObject instantiates these directly while
	/// a special rule is active, and setShapes copies them into obj1 to obj9.
	/// </summary>
	public Transform RedSquare;
	public Transform BlueCircle;
	public Transform BlueSquare;
	public Transform RedCircle;
	public Transform BlueTriangle;
	public Transform RedTriangle;
	public Transform YellowCircle;
	public Transform YellowSquare;
	public Transform YellowTriangle;
	
	/// <summary>
	/// Level-ordered slots that setShapes fills with a permutation of the nine prefabs; level n
	/// spawns from obj1 through obj(n+1).
	/// </summary>
	public Transform obj1;
	public Transform obj2;
	public Transform obj3;
	public Transform obj4;
	public Transform obj5;
	public Transform obj6;
	public Transform obj7;
	public Transform obj8;
	public Transform obj9;
	
	public int obj1Index;
	public int obj2Index;
	public int obj3Index;
	public int obj4Index;
	public int obj5Index;
	public int obj6Index;
	public int obj7Index;
	public int obj8Index;
	public int obj9Index;
	
	/// <summary>
	/// Filled with scene objects by initArrays, ten per colour and shape pair; initArrays also
	/// resets each matching index to zero.
	/// </summary>
	public Transform[] redCircles;
	public int redCirclesIndex;
	
	public Transform[] blueCircles;
	public int blueCirclesIndex;
	
	public Transform[] redSquares;
	public int redSquaresIndex;
	
	public Transform[] blueSquares;
	public int blueSquaresIndex;
	
	public Transform[] blueTriangles;
	public int blueTrianglesIndex;
	
	public Transform[] redTriangles;
	public int redTrianglesIndex;
	
	public Transform[] yellowCircles;
	public int yellowCirclesIndex;
	
	public Transform[] yellowSquares;
	public int yellowSquaresIndex;
	
	public Transform[] yellowTriangles;
	public int yellowTrianglesIndex;
	
	public Transform star;
	public int level;
	/// <summary>
	/// Seconds accumulated since the last spawn tick; Update resets it to zero on every tick.
	/// </summary>
	public float currentTime;
	/// <summary>
	/// Seconds between spawn ticks. Its serialized value is used until the first tick, after which
	/// Update recomputes it from level.
	/// </summary>
	public float pacing;
	/// <summary>
	/// Set by setShapes to the level at which the first yellow or triangle piece can appear under
	/// level-based spawning. For example, triangles placed at obj5 give 4, since level 4 is the
	/// first level whose draw reaches obj5.
	/// </summary>
	public int yellowUnlockedOn;
	public int triangleUnlockedOn;
	/// <summary>
	/// Spawn ticks left before the next star; getNextStar resets it to a value from 10 to 16.
	/// </summary>
	public int nextStarIn;
	/// <summary>
	/// Bounds for the star's x position; max is exclusive, because Random.Range with ints never
	/// returns its upper bound.
	/// </summary>
	public int min;
	public int max;
	/// <summary>
	/// Y coordinate for the star and for the base row of pieces; Start sets it to 170 and
	/// changeBasePos can replace it.
	/// </summary>
	private int basePos;
	
	public bool isStarAllowed;
	/// <summary>
	/// When true, createObject ignores level and spawns from oneRule instead; getSpecialRule only
	/// ever sets it to true.
	/// </summary>
	public bool specialRule;
	/// <summary>
	/// x holds the colour (1 red, 2 blue, 3 yellow) and y holds the shape (1 circle, 2 square, 3
	/// triangle), as createObject reads them; values outside 1 to 3 act as wildcards.
	/// </summary>
	private Vector2 oneRule;
	
	/// <summary>
	/// Set by getSpawnPosition for a two- or three-piece wave, and cleared there right before the
	/// extra pieces are created.
	/// </summary>
	public bool spawnedSecond;
	public bool spawnedThird;
	
	/// <summary>
	/// countArea counts single-piece ticks since the last multi-piece wave. nextMultiple is the
	/// count that triggers the next wave, and -1 means no wave has been planned yet.
	/// </summary>
	public int countArea;
	public int nextMultiple;
	
	/// <summary>
	/// Flipped on each call to getSpawnPosition.
	/// </summary>
	public bool high;
	public int i;

	/// <summary>
	/// Sets up the first round. setShapes fixes the prefab order, level starts at 1, nextMultiple
	/// starts at -1 so the first getSpawnPosition call runs its setup branch, and getNextStar
	/// starts the star countdown.
	/// </summary>
	public void Start() {
		// GameObject.Find returns null when no active object has this name, so a missing Star
		// object makes the .transform access throw here.
		star = GameObject.Find("Star").transform;
		isStarAllowed = true;
		setShapes();
		level = 1;
		basePos = 170;
		nextMultiple = -1;
		getNextStar();
	}
	
	/// <summary>
	/// Looks up ten scene objects by name for each of the nine colour and shape pairs, numbered 1
	/// to 10, and resets each pool index to 0. If Find cannot resolve a name to an active object,
	/// .transform throws and the later arrays stay unfilled.
	/// </summary>
	public void initArrays() {
		this.redCircles = new Transform[10];
		this.redCircles[0] = GameObject.Find("Red Circle 1").transform;
		this.redCircles[1] = GameObject.Find("Red Circle 2").transform;
		this.redCircles[2] = GameObject.Find("Red Circle 3").transform;
		this.redCircles[3] = GameObject.Find("Red Circle 4").transform;
		this.redCircles[4] = GameObject.Find("Red Circle 5").transform;
		this.redCircles[5] = GameObject.Find("Red Circle 6").transform;
		this.redCircles[6] = GameObject.Find("Red Circle 7").transform;
		this.redCircles[7] = GameObject.Find("Red Circle 8").transform;
		this.redCircles[8] = GameObject.Find("Red Circle 9").transform;
		this.redCircles[9] = GameObject.Find("Red Circle 10").transform;
		redCirclesIndex = 0;
		
		this.blueCircles = new Transform[10];
		this.blueCircles[0] = GameObject.Find("Blue Circle 1").transform;
		this.blueCircles[1] = GameObject.Find("Blue Circle 2").transform;
		this.blueCircles[2] = GameObject.Find("Blue Circle 3").transform;
		this.blueCircles[3] = GameObject.Find("Blue Circle 4").transform;
		this.blueCircles[4] = GameObject.Find("Blue Circle 5").transform;
		this.blueCircles[5] = GameObject.Find("Blue Circle 6").transform;
		this.blueCircles[6] = GameObject.Find("Blue Circle 7").transform;
		this.blueCircles[7] = GameObject.Find("Blue Circle 8").transform;
		this.blueCircles[8] = GameObject.Find("Blue Circle 9").transform;
		this.blueCircles[9] = GameObject.Find("Blue Circle 10").transform;
		blueCirclesIndex = 0;
		
		this.redSquares = new Transform[10];
		this.redSquares[0] = GameObject.Find("Red Square 1").transform;
		this.redSquares[1] = GameObject.Find("Red Square 2").transform;
		this.redSquares[2] = GameObject.Find("Red Square 3").transform;
		this.redSquares[3] = GameObject.Find("Red Square 4").transform;
		this.redSquares[4] = GameObject.Find("Red Square 5").transform;
		this.redSquares[5] = GameObject.Find("Red Square 6").transform;
		this.redSquares[6] = GameObject.Find("Red Square 7").transform;
		this.redSquares[7] = GameObject.Find("Red Square 8").transform;
		this.redSquares[8] = GameObject.Find("Red Square 9").transform;
		this.redSquares[9] = GameObject.Find("Red Square 10").transform;
		redSquaresIndex = 0;
		
		this.blueSquares = new Transform[10];
		this.blueSquares[0] = GameObject.Find("Blue Square 1").transform;
		this.blueSquares[1] = GameObject.Find("Blue Square 2").transform;
		this.blueSquares[2] = GameObject.Find("Blue Square 3").transform;
		this.blueSquares[3] = GameObject.Find("Blue Square 4").transform;
		this.blueSquares[4] = GameObject.Find("Blue Square 5").transform;
		this.blueSquares[5] = GameObject.Find("Blue Square 6").transform;
		this.blueSquares[6] = GameObject.Find("Blue Square 7").transform;
		this.blueSquares[7] = GameObject.Find("Blue Square 8").transform;
		this.blueSquares[8] = GameObject.Find("Blue Square 9").transform;
		this.blueSquares[9] = GameObject.Find("Blue Square 10").transform;
		blueSquaresIndex = 0;
		
		this.blueTriangles = new Transform[10];
		this.blueTriangles[0] = GameObject.Find("Blue Triangle 1").transform;
		this.blueTriangles[1] = GameObject.Find("Blue Triangle 2").transform;
		this.blueTriangles[2] = GameObject.Find("Blue Triangle 3").transform;
		this.blueTriangles[3] = GameObject.Find("Blue Triangle 4").transform;
		this.blueTriangles[4] = GameObject.Find("Blue Triangle 5").transform;
		this.blueTriangles[5] = GameObject.Find("Blue Triangle 6").transform;
		this.blueTriangles[6] = GameObject.Find("Blue Triangle 7").transform;
		this.blueTriangles[7] = GameObject.Find("Blue Triangle 8").transform;
		this.blueTriangles[8] = GameObject.Find("Blue Triangle 9").transform;
		this.blueTriangles[9] = GameObject.Find("Blue Triangle 10").transform;
		blueTrianglesIndex = 0;
		
		this.redTriangles = new Transform[10];
		this.redTriangles[0] = GameObject.Find("Red Triangle 1").transform;
		this.redTriangles[1] = GameObject.Find("Red Triangle 2").transform;
		this.redTriangles[2] = GameObject.Find("Red Triangle 3").transform;
		this.redTriangles[3] = GameObject.Find("Red Triangle 4").transform;
		this.redTriangles[4] = GameObject.Find("Red Triangle 5").transform;
		this.redTriangles[5] = GameObject.Find("Red Triangle 6").transform;
		this.redTriangles[6] = GameObject.Find("Red Triangle 7").transform;
		this.redTriangles[7] = GameObject.Find("Red Triangle 8").transform;
		this.redTriangles[8] = GameObject.Find("Red Triangle 9").transform;
		this.redTriangles[9] = GameObject.Find("Red Triangle 10").transform;
		redTrianglesIndex = 0;
		
		this.yellowCircles = new Transform[10];
		this.yellowCircles[0] = GameObject.Find("Yellow Circle 1").transform;
		this.yellowCircles[1] = GameObject.Find("Yellow Circle 2").transform;
		this.yellowCircles[2] = GameObject.Find("Yellow Circle 3").transform;
		this.yellowCircles[3] = GameObject.Find("Yellow Circle 4").transform;
		this.yellowCircles[4] = GameObject.Find("Yellow Circle 5").transform;
		this.yellowCircles[5] = GameObject.Find("Yellow Circle 6").transform;
		this.yellowCircles[6] = GameObject.Find("Yellow Circle 7").transform;
		this.yellowCircles[7] = GameObject.Find("Yellow Circle 8").transform;
		this.yellowCircles[8] = GameObject.Find("Yellow Circle 9").transform;
		this.yellowCircles[9] = GameObject.Find("Yellow Circle 10").transform;
		yellowCirclesIndex = 0;
		
		this.yellowSquares = new Transform[10];
		this.yellowSquares[0] = GameObject.Find("Yellow Square 1").transform;
		this.yellowSquares[1] = GameObject.Find("Yellow Square 2").transform;
		this.yellowSquares[2] = GameObject.Find("Yellow Square 3").transform;
		this.yellowSquares[3] = GameObject.Find("Yellow Square 4").transform;
		this.yellowSquares[4] = GameObject.Find("Yellow Square 5").transform;
		this.yellowSquares[5] = GameObject.Find("Yellow Square 6").transform;
		this.yellowSquares[6] = GameObject.Find("Yellow Square 7").transform;
		this.yellowSquares[7] = GameObject.Find("Yellow Square 8").transform;
		this.yellowSquares[8] = GameObject.Find("Yellow Square 9").transform;
		this.yellowSquares[9] = GameObject.Find("Yellow Square 10").transform;
		yellowSquaresIndex = 0;
		
		this.yellowTriangles = new Transform[10];
		this.yellowTriangles[0] = GameObject.Find("Yellow Triangle 1").transform;
		this.yellowTriangles[1] = GameObject.Find("Yellow Triangle 2").transform;
		this.yellowTriangles[2] = GameObject.Find("Yellow Triangle 3").transform;
		this.yellowTriangles[3] = GameObject.Find("Yellow Triangle 4").transform;
		this.yellowTriangles[4] = GameObject.Find("Yellow Triangle 5").transform;
		this.yellowTriangles[5] = GameObject.Find("Yellow Triangle 6").transform;
		this.yellowTriangles[6] = GameObject.Find("Yellow Triangle 7").transform;
		this.yellowTriangles[7] = GameObject.Find("Yellow Triangle 8").transform;
		this.yellowTriangles[8] = GameObject.Find("Yellow Triangle 9").transform;
		this.yellowTriangles[9] = GameObject.Find("Yellow Triangle 10").transform;
		yellowTrianglesIndex = 0;
	}
	
	/// <summary>
	/// Runs a spawn tick every pacing seconds of scaled time. Each tick either places the star,
	/// when its countdown has run out and stars are allowed, or counts the star down and spawns a
	/// wave of pieces.
	/// </summary>
	public void Update() {
		//Pacing
		if(Time.timeScale != 0) {
			// Time.deltaTime is already scaled by timeScale, and the check above skips
			// accumulation completely while timeScale is zero.
			currentTime += Time.deltaTime;
			if(currentTime >= pacing) {
				
				// While isStarAllowed is false the countdown keeps falling below zero, so the star
				// appears on the first tick after stars are allowed again.
				if(nextStarIn <= 0 && isStarAllowed) {
					createStar();
					getNextStar();
				}
				else {
					// Example: after getNextStar returns 10, ten ticks spawn pieces and count 10
					// down to 0, and the eleventh tick places the star.
					nextStarIn--;
					getSpawnPosition();
				}
				
				// Resetting to zero, rather than subtracting pacing, drops any time that overshot
				// the threshold.
				currentTime = 0;
				//Base pacing drops by 0.25 each level
				pacing = 2 - (level * .25f);
				// Worked values: level 1 gives 1.75 s, level 4 gives 1.0 s and level 6 gives 0.5
				// s. Level 7 would give 0.25 s, so from level 7 on the clamp holds it at 0.3 s.
				if(pacing <= 0.3f) {
					pacing = 0.3f;
				}
			}
		}
	}
	
	/*
		Increase current level
	*/
	public void levelUp() {
		// No upper bound is applied here; createObject has level branches only for levels 1 to 8.
		level++;
	}
	
	/*
		Randomize next star
	*/
	public void getNextStar() {
		// Integer Random.Range excludes its max, so this yields a value from 10 to 16.
		nextStarIn = Random.Range(10, 17);
	}
	
	/*
		Change base position of star
	*/
	public void changeBasePos(int newValue) {
		// Affects stars and pieces placed after this call; objects already placed keep their
		// position.
		basePos = newValue;
	}
	
	/*
		Set special spawn rule (color, shape)
	*/
	public void getSpecialRule(int ruleX, int ruleY) {
		// Takes effect on the next createObject call and stays in effect for every later call.
		specialRule = true;
		oneRule.x = ruleX;
		oneRule.y = ruleY;
	}
	
	public void removePiece(int color, int shape) {
		
	}
	
	/*
		Set shapes for current level
	*/
	public void setShapes() {
		// Three independent coin flips build one of eight orderings. Float Random.Range includes
		// both ends, so each flip splits at 0.5, with <= on one side and > on the other.
		float choice = Random.Range(0f, 1f);
		float otherChoice = Random.Range(0f, 1f);
		float thirdChoice = Random.Range(0f, 1f);
		
		// In every outcome, obj1 and obj2 hold a red piece and a blue piece of different shapes,
		// obj3 and obj4 hold the remaining red and blue circle and square, and obj5 to obj9 hold
		// the triangles and yellows, so each prefab appears exactly once.
		if(choice <= 0.5f) {
			obj1 = RedCircle;
			obj2 = BlueSquare;
			if(otherChoice > 0.5f) {
				obj3 = RedSquare;
				obj4 = BlueCircle;
				if(thirdChoice <= 0.5f) {
					obj5 = BlueTriangle;
					obj6 = RedTriangle;
					obj7 = YellowCircle;
					obj8 = YellowSquare;
					obj9 = YellowTriangle;
				}
				else {
					obj5 = RedTriangle;
					obj6 = BlueTriangle;
					obj7 = YellowSquare;
					obj8 = YellowTriangle;
					obj9 = YellowCircle;
				}
				// Triangles sit at obj5 and obj6 and yellows start at obj7, so triangles first
				// appear at level 4 and yellows at level 6.
				yellowUnlockedOn = 6; triangleUnlockedOn = 4;
			}
			else {
				obj3 = BlueCircle;
				obj4 = RedSquare;
				if(thirdChoice <= 0.5f) {
					obj5 = YellowCircle;
					obj6 = YellowSquare;
					obj7 = BlueTriangle;
					obj8 = RedTriangle;
					obj9 = YellowTriangle;
					// Triangles here begin at obj7, which is first reached at level 6.
					triangleUnlockedOn = 6;
				}
				else {
					obj5 = YellowSquare;
					obj6 = RedTriangle;
					obj7 = YellowCircle;
					obj8 = BlueTriangle;
					obj9 = YellowTriangle;
					// RedTriangle at obj6 is first reached at level 5.
					triangleUnlockedOn = 5;
				}
				// Both orderings in this branch put a yellow piece at obj5, which is first reached
				// at level 4.
				yellowUnlockedOn = 4;
			}
		}
		
		else {
			obj1 = RedSquare;
			obj2 = BlueCircle;
			if(otherChoice > 0.5f) {
				obj3 = BlueSquare;
				obj4 = RedCircle;
				if(thirdChoice <= 0.5f) {
					obj5 = BlueTriangle;
					obj6 = RedTriangle;
					obj7 = YellowCircle;
					obj8 = YellowSquare;
					obj9 = YellowTriangle;
				}
				else {
					obj5 = RedTriangle;
					obj6 = BlueTriangle;
					obj7 = YellowSquare;
					obj8 = YellowTriangle;
					obj9 = YellowCircle;
				}
				yellowUnlockedOn = 6; triangleUnlockedOn = 4;
			}
			else {
				obj3 = RedCircle;
				obj4 = BlueSquare;
				if(thirdChoice <= 0.5f) {
					obj5 = YellowCircle;
					obj6 = YellowSquare;
					obj7 = BlueTriangle;
					obj8 = RedTriangle;
					obj9 = YellowTriangle;
					triangleUnlockedOn = 6;
				}
				else {
					obj5 = YellowSquare;
					obj6 = RedTriangle;
					obj7 = YellowCircle;
					obj8 = BlueTriangle;
					obj9 = YellowTriangle;
					triangleUnlockedOn = 5;
				}
				yellowUnlockedOn = 4;
			}
		}
	}
	
	/*
		Create star
	*/
	public void createStar() {
		// x is an integer from min to max - 1. The star is placed at the basePos height, and then
		// the reborn method of its Star component is called.
		int x = Random.Range(min, max);
		star.transform.position = new Vector3(x, basePos, 0);
		((Star)star.gameObject.GetComponent(typeof(Star))).reborn();
	}
	
	/*
		Picks x spawn positions and spawns the pieces
		single spawn, two spawn, or three spawn, no same x or too many close together
	*/
	public void getSpawnPosition() {
		// Decides how many pieces this tick spawns and where. A single-piece tick picks one of
		// three x bands, and after nextMultiple single ticks a two- or three-piece wave follows,
		// each piece with its own random y offset below basePos.
		int posX = 0;
		int posX2 = 0;
		int posX3 = 0;
		int choice = 0;
		
		//First spawn
		if(nextMultiple == -1) {
			// Runs once, while nextMultiple is -1. It leaves countArea at 1, and since
			// nextMultiple is 2 or 3 the check below falls to the else branch, which raises
			// countArea to 2 and draws choice again. Example: with nextMultiple 2, the next call
			// finds countArea == 2 and spawns a wave.
			nextMultiple = Random.Range(2, 4);
			countArea = 0;
			choice = Random.Range(0, 3);
			countArea++;
		}
		
		//If next multiple is reached then spawn multiple pieces
		if(countArea == nextMultiple) {
			// After a wave, nextMultiple is 1 or 2, so one or two single-piece ticks pass before
			// the next wave.
			nextMultiple = Random.Range(1, 3);
			countArea = 0;
			// Above level 4 the range reaches 6, the only choice that spawns three pieces; at
			// level 4 and below, waves have two pieces.
			if(level > 4)
				choice = Random.Range(3, 7);
			else
				choice = Random.Range(3, 6);
		}
		//Or just pick one
		else {
			// countArea climbs on each single tick until a later call finds it equal to
			// nextMultiple.
			countArea++;
			choice = Random.Range(0, 3);
		}
		
		int p = choice;
		if(p == 0) {
			// Single-piece bands, with the integer upper bounds excluded: left -55 to -31, centre
			// -12 to 11, right 30 to 54.
			posX = Random.Range(-55, -30);
		}
		else if(p == 1) {
			posX = Random.Range(-12, 12);
		}
		else if(p == 2) {
			posX = Random.Range(30, 55);
		}
		else if(p == 3) {
			// The two pieces come from bands that do not overlap: right 35 to 59 with left -60 to
			// -36 here, and left with centre in choice 4.
			posX = Random.Range(35, 60);
			posX2 = Random.Range(-60, -35);
			spawnedSecond = true;
		}
		else if(p == 4) {
			posX = Random.Range(-60, -35);
			posX2 = Random.Range(-12, 12);
			spawnedSecond = true;
		}
		else if(p == 5) {
			posX = Random.Range(12, -12);
			posX2 = Random.Range(35, 60);
			spawnedSecond = true;
		}
		else if(p == 6) {
			posX = Random.Range(10, -10);
			posX2 = Random.Range(35, 60);
			posX3 = Random.Range(-60, -35);
			spawnedThird = true;
		}
		
		int diff = 0;
		diff = getDiff();
		// The first piece is always created. The flags then decide whether one or two more follow,
		// and each extra piece gets a newly drawn y offset.
		createObject(posX, basePos + diff);
		if(spawnedSecond) {
			// The flag is cleared before the piece is created, so the next call starts without it.
			spawnedSecond = false;
			diff = getDiff();
			createObject(posX2, basePos + diff);
		}
		else if(spawnedThird) {
			spawnedThird = false;
			diff = getDiff();
			createObject(posX2, basePos + diff);
			diff = getDiff();
			createObject(posX3, basePos + diff);
		}
		
		//Toggle high
		if(high)
			high = false;
		else
			high = true;
	}
	
	/*
		Returns the difference in Y for pieces, simulating a row
	*/
	public int getDiff() {
		int spawnY = 0;
		
		// Integer Random.Range excludes 0, so the offset runs from -20 to -1 and pieces always sit
		// 1 to 20 units below basePos.
		spawnY = Random.Range(-20, 0);
		return spawnY;
	}
	
	/*
		Decides which prefab to spawn depending on level
		1: obj1 or obj2
		2: obj1 to obj3
		3: obj1 to obj4
		4: obj1 to obj5
		5: obj1 to obj6
		6: obj1 to obj7
		7: obj1 to obj8
		8: All pieces
	*/
	public void createObject(int posX, int posY) {
		// From getSpawnPosition, posY is basePos plus an offset from -20 to -1, so this
		// replacement happens only when basePos is between 1 and 20.
		if(posY == 0) {
			posY = basePos;
		}
		int choice = 0;
		int posInt = posX;
		// With a special rule, level is ignored. A full rule, with both values from 1 to 3, picks
		// one exact prefab. A rule with only the colour in range picks any shape of that colour,
		// and one with only the shape in range picks any colour of that shape. If neither value is
		// in range, nothing is instantiated. Example: (2, 0) yields a random blue piece and (0, 3)
		// a random triangle.
		if(specialRule) {
			if(oneRule.x == 1 && oneRule.y == 1) {
				Instantiate(RedCircle, new Vector3(posInt, posY, 0), Quaternion.identity);
			}
			else if(oneRule.x == 1 && oneRule.y == 2) {
				Instantiate(RedSquare, new Vector3(posInt, posY, 0), Quaternion.identity);
			}
			else if(oneRule.x == 1 && oneRule.y == 3) {
				Instantiate(RedTriangle, new Vector3(posInt, posY, 0), Quaternion.identity);
			}
			else if(oneRule.x == 2 && oneRule.y == 1) {
				Instantiate(BlueCircle, new Vector3(posInt, posY, 0), Quaternion.identity);
			}
			else if(oneRule.x == 2 && oneRule.y == 2) {
				Instantiate(BlueSquare, new Vector3(posInt, posY, 0), Quaternion.identity);
			}
			else if(oneRule.x == 2 && oneRule.y == 3) {
				Instantiate(BlueTriangle, new Vector3(posInt, posY, 0), Quaternion.identity);
			}
			else if(oneRule.x == 3 && oneRule.y == 1) {
				Instantiate(YellowCircle, new Vector3(posInt, posY, 0), Quaternion.identity);
			}
			else if(oneRule.x == 3 && oneRule.y == 2) {
				Instantiate(YellowSquare, new Vector3(posInt, posY, 0), Quaternion.identity);
			}
			else if(oneRule.x == 3 && oneRule.y == 3) {
				Instantiate(YellowTriangle, new Vector3(posInt, posY, 0), Quaternion.identity);
			}
			
			else if(oneRule.x == 1) {
				// Range(1, 4) gives 1 to 3, one value for each shape, with equal odds.
				choice = Random.Range(1, 4);
				int p = choice;
				if(p == 1) {
					Instantiate(RedSquare, new Vector3(posInt, posY, 0), Quaternion.identity);
				}
				else if(p == 2) {
					Instantiate(RedCircle, new Vector3(posInt, posY, 0), Quaternion.identity);
				}
				else if(p == 3) {
					Instantiate(RedTriangle, new Vector3(posInt, posY, 0), Quaternion.identity);
				}
			}
			else if(oneRule.x == 2) {
				choice = Random.Range(1, 4);
				int p = choice;
				if(p == 1) {
					Instantiate(BlueSquare, new Vector3(posInt, posY, 0), Quaternion.identity);
				}
				else if(p == 2) {
					Instantiate(BlueCircle, new Vector3(posInt, posY, 0), Quaternion.identity);
				}
				else if(p == 3) {
					Instantiate(BlueTriangle, new Vector3(posInt, posY, 0), Quaternion.identity);
				}
			}
			else if(oneRule.x == 3) {
				choice = Random.Range(1, 4);
				int p = choice;
				if(p == 1) {
					Instantiate(YellowSquare, new Vector3(posInt, posY, 0), Quaternion.identity);
				}
				else if(p == 2) {
					Instantiate(YellowCircle, new Vector3(posInt, posY, 0), Quaternion.identity);
				}
				else if(p == 3) {
					Instantiate(YellowTriangle, new Vector3(posInt, posY, 0), Quaternion.identity);
				}
			}
			
			else if(oneRule.y == 1) {
				// Shape-only rule: equal odds among the three colours of this shape.
				choice = Random.Range(1, 4);
				int p = choice;
				if(p == 1) {
					Instantiate(BlueCircle, new Vector3(posInt, posY, 0), Quaternion.identity);
				}
				else if(p == 2) {
					Instantiate(RedCircle, new Vector3(posInt, posY, 0), Quaternion.identity);
				}
				else if(p == 3) {
					Instantiate(YellowCircle, new Vector3(posInt, posY, 0), Quaternion.identity);
				}
			}
			else if(oneRule.y == 2) {
				choice = Random.Range(1, 4);
				int p = choice;
				if(p == 1) {
					Instantiate(BlueSquare, new Vector3(posInt, posY, 0), Quaternion.identity);
				}
				else if(p == 2) {
					Instantiate(RedSquare, new Vector3(posInt, posY, 0), Quaternion.identity);
				}
				else if(p == 3) {
					Instantiate(YellowSquare, new Vector3(posInt, posY, 0), Quaternion.identity);
				}
			}
			else if(oneRule.y == 3) {
				choice = Random.Range(1, 4);
				int p = choice;
				if(p == 1) {
					Instantiate(BlueTriangle, new Vector3(posInt, posY, 0), Quaternion.identity);
				}
				else if(p == 2) {
					Instantiate(RedTriangle, new Vector3(posInt, posY, 0), Quaternion.identity);
				}
				else if(p == 3) {
					Instantiate(YellowTriangle, new Vector3(posInt, posY, 0), Quaternion.identity);
				}
			}
		}
		else if(level == 1) {
			// Level n draws from 1 to n + 1 and spawns from that obj slot; here Range(1, 3) gives
			// obj1 or obj2. Example: level 3 uses Range(1, 5), which gives obj1 to obj4.
			choice = Random.Range(1, 3);
			if(choice == 1) {
				Instantiate(obj1, new Vector3(posInt, posY, 0), Quaternion.identity);
			}
			else {
				Instantiate(obj2, new Vector3(posInt, posY, 0), Quaternion.identity);
			}
		}
		else if(level == 2) {
			choice = Random.Range(1, 4);
			int p = choice;
			if(p == 1) {
				Instantiate(obj1, new Vector3(posInt, posY, 0), Quaternion.identity);
			}
			else if(p == 2) {
				Instantiate(obj2, new Vector3(posInt, posY, 0), Quaternion.identity);
			}
			else if(p == 3) {
				Instantiate(obj3, new Vector3(posInt, posY, 0), Quaternion.identity);
			}
		}
		else if(level == 3) {
			choice = Random.Range(1, 5);
			int p = choice;
			if(p == 1) {
				Instantiate(obj1, new Vector3(posInt, posY, 0), Quaternion.identity);
			}
			else if(p == 2) {
				Instantiate(obj2, new Vector3(posInt, posY, 0), Quaternion.identity);
			}
			else if(p == 3) {
				Instantiate(obj3, new Vector3(posInt, posY, 0), Quaternion.identity);
			}
			else if(p == 4) {
				Instantiate(obj4, new Vector3(posInt, posY, 0), Quaternion.identity);
			}
		}
		else if(level == 4) {
			choice = Random.Range(1, 6);
			int p = choice;
			if(p == 1) {
				Instantiate(obj1, new Vector3(posInt, posY, 0), Quaternion.identity);
			}
			else if(p == 2) {
				Instantiate(obj2, new Vector3(posInt, posY, 0), Quaternion.identity);
			}
			else if(p == 3) {
				Instantiate(obj3, new Vector3(posInt, posY, 0), Quaternion.identity);
			}
			else if(p == 4) {
				Instantiate(obj4, new Vector3(posInt, posY, 0), Quaternion.identity);
			}
			else if(p == 5) {
				Instantiate(obj5, new Vector3(posInt, posY, 0), Quaternion.identity);
			}
		}
		else if(level == 5) {
			choice = Random.Range(1, 7);
			int p = choice;
			if(p == 1) {
				Instantiate(obj1, new Vector3(posInt, posY, 0), Quaternion.identity);
			}
			else if(p == 2) {
				Instantiate(obj2, new Vector3(posInt, posY, 0), Quaternion.identity);
			}
			else if(p == 3) {
				Instantiate(obj3, new Vector3(posInt, posY, 0), Quaternion.identity);
			}
			else if(p == 4) {
				Instantiate(obj4, new Vector3(posInt, posY, 0), Quaternion.identity);
			}
			else if(p == 5) {
				Instantiate(obj5, new Vector3(posInt, posY, 0), Quaternion.identity);
			}
			else if(p == 6) {
				Instantiate(obj6, new Vector3(posInt, posY, 0), Quaternion.identity);
			}
		}
		else if(level == 6) {
			choice = Random.Range(1, 8);
			int p = choice;
			if(p == 1) {
				Instantiate(obj1, new Vector3(posInt, posY, 0), Quaternion.identity);
			}
			else if(p == 2) {
				Instantiate(obj2, new Vector3(posInt, posY, 0), Quaternion.identity);
			}
			else if(p == 3) {
				Instantiate(obj3, new Vector3(posInt, posY, 0), Quaternion.identity);
			}
			else if(p == 4) {
				Instantiate(obj4, new Vector3(posInt, posY, 0), Quaternion.identity);
			}
			else if(p == 5) {
				Instantiate(obj5, new Vector3(posInt, posY, 0), Quaternion.identity);
			}
			else if(p == 6) {
				Instantiate(obj6, new Vector3(posInt, posY, 0), Quaternion.identity);
			}
			else if(p == 7) {
				Instantiate(obj7, new Vector3(posInt, posY, 0), Quaternion.identity);
			}
		}
		else if(level == 7) {
			choice = Random.Range(1, 9);
			int p = choice;
			if(p == 1) {
				Instantiate(obj1, new Vector3(posInt, posY, 0), Quaternion.identity);
			}
			else if(p == 2) {
				Instantiate(obj2, new Vector3(posInt, posY, 0), Quaternion.identity);
			}
			else if(p == 3) {
				Instantiate(obj3, new Vector3(posInt, posY, 0), Quaternion.identity);
			}
			else if(p == 4) {
				Instantiate(obj4, new Vector3(posInt, posY, 0), Quaternion.identity);
			}
			else if(p == 5) {
				Instantiate(obj5, new Vector3(posInt, posY, 0), Quaternion.identity);
			}
			else if(p == 6) {
				Instantiate(obj6, new Vector3(posInt, posY, 0), Quaternion.identity);
			}
			else if(p == 7) {
				Instantiate(obj7, new Vector3(posInt, posY, 0), Quaternion.identity);
			}
			else if(p == 8) {
				Instantiate(obj8, new Vector3(posInt, posY, 0), Quaternion.identity);
			}
		}
		else if(level == 8) {
			// Level 8 is the first level that draws from all nine slots.
			choice = Random.Range(1, 10);
			int p = choice;
			if(p == 1) {
				Instantiate(obj1, new Vector3(posInt, posY, 0), Quaternion.identity);
			}
			else if(p == 2) {
				Instantiate(obj2, new Vector3(posInt, posY, 0), Quaternion.identity);
			}
			else if(p == 3) {
				Instantiate(obj3, new Vector3(posInt, posY, 0), Quaternion.identity);
			}
			else if(p == 4) {
				Instantiate(obj4, new Vector3(posInt, posY, 0), Quaternion.identity);
			}
			else if(p == 5) {
				Instantiate(obj5, new Vector3(posInt, posY, 0), Quaternion.identity);
			}
			else if(p == 6) {
				Instantiate(obj6, new Vector3(posInt, posY, 0), Quaternion.identity);
			}
			else if(p == 7) {
				Instantiate(obj7, new Vector3(posInt, posY, 0), Quaternion.identity);
			}
			else if(p == 8) {
				Instantiate(obj8, new Vector3(posInt, posY, 0), Quaternion.identity);
			}
			else if(p == 9) {
				Instantiate(obj9, new Vector3(posInt, posY, 0), Quaternion.identity);
			}
		}
	}
}
