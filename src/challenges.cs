/*
 * Marks challenges as completed on a challenge list in the scene, based on integer flags saved in
 * PlayerPrefs. Start runs checkCompleteChallenges once, and that method checks 35 keys one after
 * another. For each key whose stored value is exactly 1, it changes four named scene objects: it
 * sets the ...Color object to local z = -1, sets the ...Icon material's alpha to 1, sets the
 * text...Black object to local z = -2, and destroys the plain text... object. The flags are only
 * read here and never written, so the result depends entirely on values already stored under these
 * keys.
 */
using UnityEngine;

/// <summary>
/// The class has no fields, so serialization has no per-instance data to store for it.
/// </summary>
[System.Serializable]
public class challenges : MonoBehaviour {
	

	// Use this for initialization
	public virtual void Start () {
		// Runs the check once, before the component's first frame. Every name looked up must
		// already belong to an active object in the loaded scene at this point, because
		// GameObject.Find does not return inactive objects.
		checkCompleteChallenges();
	}
	
	// Update is called once per frame
	public virtual void Update () {
	
	}
	
	
	/// <summary>
	/// The if blocks are independent and each reads a different key, so their order does not change
	/// the result as long as every lookup succeeds. PlayerPrefs.GetInt returns 0 for a key that was
	/// never saved, so an unsaved key leaves its challenge unmarked. Any stored value other than 1,
	/// such as 2 or -1, does the same. If a lookup finds no object, the member access on its null
	/// result throws, and the blocks after it never run.
	/// </summary>
	public virtual void checkCompleteChallenges () {
		//D1 50 PUNTOS BONUS
		if(PlayerPrefs.GetInt("mGetStar")==1){
			// transform.localPosition returns a copy of the Vector3 struct, so the value is read
			// into a local, changed and assigned back. Assigning to transform.localPosition.z
			// directly does not compile in C#, because it would only change a temporary copy.
			Vector3 tempVectorSECO = GameObject.Find("GetaStarColor").transform.localPosition;
			// Only z changes, and x and y keep their values. For example, (2, 5, 0) becomes (2, 5,
			// -1). The new z is an absolute value, not an offset, so applying this step again
			// leaves it at -1.
			tempVectorSECO.z = -1;
			// This second lookup by the same name assumes the name is unique in the scene, so that
			// it reaches the same object that was read above.
			GameObject.Find("GetaStarColor").transform.localPosition=tempVectorSECO;
		
			// Reading renderer.material gives this renderer its own material instance. The alpha
			// change below therefore affects only this icon and not other renderers that shared
			// the original material.
			Color tempcolorSECO = GameObject.Find("GetaStarIcon").renderer.material.color;
			// Color is also a struct, so the same read, change and assign pattern applies. Red,
			// green and blue stay as they were and only alpha becomes 1, so (0.5, 0.5, 0.5, 0.3)
			// becomes (0.5, 0.5, 0.5, 1).
			tempcolorSECO.a = 1;
			GameObject.Find("GetaStarIcon").renderer.material.color=tempcolorSECO;
		
			// The Black text object is moved on its own, separately from the Color object, and
			// keeps its own x and y.
			Vector3 tempVectorSECB = GameObject.Find("textGetaStarBlack").transform.localPosition;
			// This z is -2, one unit below the -1 given to the Color object. The two objects
			// therefore end up in a fixed order along local z, whatever their starting depths
			// were.
			tempVectorSECB.z = -2;
			GameObject.Find("textGetaStarBlack").transform.localPosition=tempVectorSECB;
			
			// Destroy takes effect at the end of the current frame, so textGetaStar still exists
			// while the rest of this method runs. Find already returns a GameObject, so
			// .gameObject gives back the same object. After the frame, this name no longer
			// resolves, so a later call to this method with mGetStar still 1 would get null here
			// and throw.
			Destroy(GameObject.Find("textGetaStar").gameObject);	
		}
		//D1 100 PUNTOS BONUS
		if(PlayerPrefs.GetInt("mScore10")==1){
			Vector3 tempVectorSECO2 = GameObject.Find("Score10Color").transform.localPosition;
			tempVectorSECO2.z = -1;
			GameObject.Find("Score10Color").transform.localPosition=tempVectorSECO2;
		
			Color tempcolorSECO2 = GameObject.Find("Score10Icon").renderer.material.color;
			tempcolorSECO2.a = 1;
			GameObject.Find("Score10Icon").renderer.material.color=tempcolorSECO2;
		
			Vector3 tempVectorSECB2 = GameObject.Find("textScore10Black").transform.localPosition;
			tempVectorSECB2.z = -2;
			GameObject.Find("textScore10Black").transform.localPosition=tempVectorSECB2;
			
			Destroy(GameObject.Find("textScore10").gameObject);	
		}
		//D1 DEST 50 CUADRADOS ROJOS
		if(PlayerPrefs.GetInt("mDestroy50Red")==1){
			Vector3 tempVectorSECO3 = GameObject.Find("Destroy50RedColor").transform.localPosition;
			tempVectorSECO3.z = -1;
			GameObject.Find("Destroy50RedColor").transform.localPosition=tempVectorSECO3;
		
			Color tempcolorSECO3 = GameObject.Find("Destroy50RedIcon").renderer.material.color;
			tempcolorSECO3.a = 1;
			GameObject.Find("Destroy50RedIcon").renderer.material.color=tempcolorSECO3;
		
			Vector3 tempVectorSECB3 = GameObject.Find("textDestroy50RedBlack").transform.localPosition;
			tempVectorSECB3.z = -2;
			GameObject.Find("textDestroy50RedBlack").transform.localPosition=tempVectorSECB3;
			
			Destroy(GameObject.Find("textDestroy50Red").gameObject);	
		}
		//D1 x DOBLE PUNTOS BONUS 
		if(PlayerPrefs.GetInt("mGetDoublePoints")==1){
			Vector3 tempVectorSECO4 = GameObject.Find("GetDoublePointsColor").transform.localPosition;
			tempVectorSECO4.z = -1;
			GameObject.Find("GetDoublePointsColor").transform.localPosition=tempVectorSECO4;
		
			Color tempcolorSECO4 = GameObject.Find("GetDoublePointsIcon").renderer.material.color;
			tempcolorSECO4.a = 1;
			GameObject.Find("GetDoublePointsIcon").renderer.material.color=tempcolorSECO4;
		
			Vector3 tempVectorSECB4 = GameObject.Find("textGetDoublePointsBlack").transform.localPosition;
			tempVectorSECB4.z = -2;
			GameObject.Find("textGetDoublePointsBlack").transform.localPosition=tempVectorSECB4;
			
			// The Black text and the plain text have different names, so destroying
			// textGetDoublePoints does not affect the earlier lookup of textGetDoublePointsBlack.
			// That is also why the Black object's move can come before this Destroy in the same
			// call.
			Destroy(GameObject.Find("textGetDoublePoints").gameObject);	
		}
		//D1 5 PARTIDAS
		if(PlayerPrefs.GetInt("mPlay5Games")==1){
			Vector3 tempVectorSECO5 = GameObject.Find("Play5GamesColor").transform.localPosition;
			tempVectorSECO5.z = -1;
			GameObject.Find("Play5GamesColor").transform.localPosition=tempVectorSECO5;
		
			Color tempcolorSECO5 = GameObject.Find("Play5GamesIcon").renderer.material.color;
			tempcolorSECO5.a = 1;
			GameObject.Find("Play5GamesIcon").renderer.material.color=tempcolorSECO5;
		
			Vector3 tempVectorSECB5 = GameObject.Find("textPlay5GamesBlack").transform.localPosition;
			tempVectorSECB5.z = -2;
			GameObject.Find("textPlay5GamesBlack").transform.localPosition=tempVectorSECB5;
			
			Destroy(GameObject.Find("textPlay5Games").gameObject);	
		}
		//D1 50 CUADRADOS
		if(PlayerPrefs.GetInt("mDestroy50Squares")==1){
			Vector3 tempVectorSECO6 = GameObject.Find("Destroy50SquaresColor").transform.localPosition;
			tempVectorSECO6.z = -1;
			GameObject.Find("Destroy50SquaresColor").transform.localPosition=tempVectorSECO6;
		
			Color tempcolorSECO6 = GameObject.Find("Destroy50SquaresIcon").renderer.material.color;
			tempcolorSECO6.a = 1;
			GameObject.Find("Destroy50SquaresIcon").renderer.material.color=tempcolorSECO6;
		
			Vector3 tempVectorSECB6 = GameObject.Find("textDestroy50SquaresBlack").transform.localPosition;
			tempVectorSECB6.z = -2;
			GameObject.Find("textDestroy50SquaresBlack").transform.localPosition=tempVectorSECB6;
			
			Destroy(GameObject.Find("textDestroy50Squares").gameObject);	
		}
		//D1 BONUS INVERTIR
		if(PlayerPrefs.GetInt("mGetReverse")==1){
			Vector3 tempVectorSECO7 = GameObject.Find("GetReverseColor").transform.localPosition;
			tempVectorSECO7.z = -1;
			GameObject.Find("GetReverseColor").transform.localPosition=tempVectorSECO7;
		
			Color tempcolorSECO7 = GameObject.Find("GetReverseIcon").renderer.material.color;
			tempcolorSECO7.a = 1;
			GameObject.Find("GetReverseIcon").renderer.material.color=tempcolorSECO7;
		
			Vector3 tempVectorSECB7 = GameObject.Find("textGetReverseBlack").transform.localPosition;
			tempVectorSECB7.z = -2;
			GameObject.Find("textGetReverseBlack").transform.localPosition=tempVectorSECB7;
			
			Destroy(GameObject.Find("textGetReverse").gameObject);	
		}
		//D1 LLEGAR AL NIVEL 5
		if(PlayerPrefs.GetInt("mReachLevel5")==1){
			Vector3 tempVectorSECO8 = GameObject.Find("ReachLevel5Color").transform.localPosition;
			tempVectorSECO8.z = -1;
			GameObject.Find("ReachLevel5Color").transform.localPosition=tempVectorSECO8;
		
			Color tempcolorSECO8 = GameObject.Find("ReachLevel5Icon").renderer.material.color;
			tempcolorSECO8.a = 1;
			GameObject.Find("ReachLevel5Icon").renderer.material.color=tempcolorSECO8;
		
			Vector3 tempVectorSECB8 = GameObject.Find("textReachLevel5Black").transform.localPosition;
			tempVectorSECB8.z = -2;
			GameObject.Find("textReachLevel5Black").transform.localPosition=tempVectorSECB8;
			
			Destroy(GameObject.Find("textReachLevel5").gameObject);	
		}
		//D2 DEST 25 LENTO
		if(PlayerPrefs.GetInt("mDestroy25Slow")==1){
			Vector3 tempVectorSECO9 = GameObject.Find("Destroy25InSlowColor").transform.localPosition;
			tempVectorSECO9.z = -1;
			GameObject.Find("Destroy25InSlowColor").transform.localPosition=tempVectorSECO9;
		
			Color tempcolorSECO9 = GameObject.Find("Destroy25InSlowIcon").renderer.material.color;
			tempcolorSECO9.a = 1;
			GameObject.Find("Destroy25InSlowIcon").renderer.material.color=tempcolorSECO9;
		
			Vector3 tempVectorSECB9 = GameObject.Find("textDestroy25InSlowBlack").transform.localPosition;
			tempVectorSECB9.z = -2;
			GameObject.Find("textDestroy25InSlowBlack").transform.localPosition=tempVectorSECB9;
			
			Destroy(GameObject.Find("textDestroy25InSlow").gameObject);	
		}
		//D2 EXTRA LIFE 
		if(PlayerPrefs.GetInt("mGetExtraLife")==1){
			Vector3 tempVectorSECO10 = GameObject.Find("GetExtraLifeColor").transform.localPosition;
			tempVectorSECO10.z = -1;
			GameObject.Find("GetExtraLifeColor").transform.localPosition=tempVectorSECO10;
		
			Color tempcolorSECO10 = GameObject.Find("GetExtraLifeIcon").renderer.material.color;
			tempcolorSECO10.a = 1;
			GameObject.Find("GetExtraLifeIcon").renderer.material.color=tempcolorSECO10;
		
			Vector3 tempVectorSECB10 = GameObject.Find("textGetExtraLifeBlack").transform.localPosition;
			tempVectorSECB10.z = -2;
			GameObject.Find("textGetExtraLifeBlack").transform.localPosition=tempVectorSECB10;
			
			Destroy(GameObject.Find("textGetExtraLife").gameObject);	
		}
		//D2 1000 PUNTOS BONUS
		if(PlayerPrefs.GetInt("mScore30")==1){
			Vector3 tempVectorSECO11 = GameObject.Find("Score30Color").transform.localPosition;
			tempVectorSECO11.z = -1;
			GameObject.Find("Score30Color").transform.localPosition=tempVectorSECO11;
		
			Color tempcolorSECO11 = GameObject.Find("Score30Icon").renderer.material.color;
			tempcolorSECO11.a = 1;
			GameObject.Find("Score30Icon").renderer.material.color=tempcolorSECO11;
		
			Vector3 tempVectorSECB11 = GameObject.Find("textScore30Black").transform.localPosition;
			tempVectorSECB11.z = -2;
			GameObject.Find("textScore30Black").transform.localPosition=tempVectorSECB11;
			
			Destroy(GameObject.Find("textScore30").gameObject);	
		}
		//D2 DEST 50 CUADRADOS AZULES
		if(PlayerPrefs.GetInt("mDestroy50Blue")==1){
			Vector3 tempVectorSECO12 = GameObject.Find("Destroy50BlueColor").transform.localPosition;
			tempVectorSECO12.z = -1;
			GameObject.Find("Destroy50BlueColor").transform.localPosition=tempVectorSECO12;
		
			Color tempcolorSECO12 = GameObject.Find("Destroy50BlueIcon").renderer.material.color;
			tempcolorSECO12.a = 1;
			GameObject.Find("Destroy50BlueIcon").renderer.material.color=tempcolorSECO12;
		
			Vector3 tempVectorSECB12 = GameObject.Find("textDestroy50BlueBlack").transform.localPosition;
			tempVectorSECB12.z = -2;
			GameObject.Find("textDestroy50BlueBlack").transform.localPosition=tempVectorSECB12;
			
			Destroy(GameObject.Find("textDestroy50Blue").gameObject);	
		}
		//D2 GET 5 STARS DE UNA VEZ
		if(PlayerPrefs.GetInt("mGet5Stars")==1){
			Vector3 tempVectorSECO13 = GameObject.Find("Get5StarsColor").transform.localPosition;
			tempVectorSECO13.z = -1;
			GameObject.Find("Get5StarsColor").transform.localPosition=tempVectorSECO13;
		
			Color tempcolorSECO13 = GameObject.Find("Get5StarsIcon").renderer.material.color;
			tempcolorSECO13.a = 1;
			GameObject.Find("Get5StarsIcon").renderer.material.color=tempcolorSECO13;
		
			Vector3 tempVectorSECB13 = GameObject.Find("textGet5StarsBlack").transform.localPosition;
			tempVectorSECB13.z = -2;
			GameObject.Find("textGet5StarsBlack").transform.localPosition=tempVectorSECB13;
			
			Destroy(GameObject.Find("textGet5Stars").gameObject);	
		}
		//D2 PLAY 10 GAMES
		if(PlayerPrefs.GetInt("mPlay10Games")==1){
			Vector3 tempVectorSECO14 = GameObject.Find("Play10GamesColor").transform.localPosition;
			tempVectorSECO14.z = -1;
			GameObject.Find("Play10GamesColor").transform.localPosition=tempVectorSECO14;
		
			Color tempcolorSECO14 = GameObject.Find("Play10GamesIcon").renderer.material.color;
			tempcolorSECO14.a = 1;
			GameObject.Find("Play10GamesIcon").renderer.material.color=tempcolorSECO14;
		
			Vector3 tempVectorSECB14 = GameObject.Find("textPlay10GamesBlack").transform.localPosition;
			tempVectorSECB14.z = -2;
			GameObject.Find("textPlay10GamesBlack").transform.localPosition=tempVectorSECB14;
			
			Destroy(GameObject.Find("textPlay10Games").gameObject);	
		}
		//D2 DEST 50 circles
		if(PlayerPrefs.GetInt("mDestroy50Circles")==1){
			Vector3 tempVectorSECO15 = GameObject.Find("Destroy50CirclesColor").transform.localPosition;
			tempVectorSECO15.z = -1;
			GameObject.Find("Destroy50CirclesColor").transform.localPosition=tempVectorSECO15;
		
			Color tempcolorSECO15 = GameObject.Find("Destroy50CirclesIcon").renderer.material.color;
			tempcolorSECO15.a = 1;
			GameObject.Find("Destroy50CirclesIcon").renderer.material.color=tempcolorSECO15;
		
			Vector3 tempVectorSECB15 = GameObject.Find("textDestroy50CirclesBlack").transform.localPosition;
			tempVectorSECB15.z = -2;
			GameObject.Find("textDestroy50CirclesBlack").transform.localPosition=tempVectorSECB15;
			
			Destroy(GameObject.Find("textDestroy50Circles").gameObject);	
		}
		//D2 BONUS SLOW
		if(PlayerPrefs.GetInt("mGetSlow")==1){
			Vector3 tempVectorSECO16 = GameObject.Find("GetSlowColor").transform.localPosition;
			tempVectorSECO16.z = -1;
			GameObject.Find("GetSlowColor").transform.localPosition=tempVectorSECO16;
		
			Color tempcolorSECO16 = GameObject.Find("GetSlowIcon").renderer.material.color;
			tempcolorSECO16.a = 1;
			GameObject.Find("GetSlowIcon").renderer.material.color=tempcolorSECO16;
		
			Vector3 tempVectorSECB16 = GameObject.Find("textGetSlowBlack").transform.localPosition;
			tempVectorSECB16.z = -2;
			GameObject.Find("textGetSlowBlack").transform.localPosition=tempVectorSECB16;
			
			Destroy(GameObject.Find("textGetSlow").gameObject);	
		}
		//D2 Reach Level 7
		if(PlayerPrefs.GetInt("mReachLevel7")==1){
			Vector3 tempVectorSECO17 = GameObject.Find("ReachLevel7Color").transform.localPosition;
			tempVectorSECO17.z = -1;
			GameObject.Find("ReachLevel7Color").transform.localPosition=tempVectorSECO17;
		
			Color tempcolorSECO17 = GameObject.Find("ReachLevel7Icon").renderer.material.color;
			tempcolorSECO17.a = 1;
			GameObject.Find("ReachLevel7Icon").renderer.material.color=tempcolorSECO17;
		
			Vector3 tempVectorSECB17 = GameObject.Find("textReachLevel7Black").transform.localPosition;
			tempVectorSECB17.z = -2;
			GameObject.Find("textReachLevel7Black").transform.localPosition=tempVectorSECB17;
			
			Destroy(GameObject.Find("textReachLevel7").gameObject);	
		}
		//D2 Destroy 25 in MODO MASTER
		if(PlayerPrefs.GetInt("mDestroy25Master")==1){
			Vector3 tempVectorSECO18 = GameObject.Find("Destroy25MasterColor").transform.localPosition;
			tempVectorSECO18.z = -1;
			GameObject.Find("Destroy25MasterColor").transform.localPosition=tempVectorSECO18;
		
			Color tempcolorSECO18 = GameObject.Find("Destroy25MasterIcon").renderer.material.color;
			tempcolorSECO18.a = 1;
			GameObject.Find("Destroy25MasterIcon").renderer.material.color=tempcolorSECO18;
		
			Vector3 tempVectorSECB18 = GameObject.Find("textDestroy25MasterBlack").transform.localPosition;
			tempVectorSECB18.z = -2;
			GameObject.Find("textDestroy25MasterBlack").transform.localPosition=tempVectorSECB18;
			
			Destroy(GameObject.Find("textDestroy25Master").gameObject);	
		}
		//D2 0 STAR BONUS 
		if(PlayerPrefs.GetInt("mGetNoStar")==1){
			Vector3 tempVectorSECO19 = GameObject.Find("GetNoStarColor").transform.localPosition;
			tempVectorSECO19.z = -1;
			GameObject.Find("GetNoStarColor").transform.localPosition=tempVectorSECO19;
		
			Color tempcolorSECO19 = GameObject.Find("GetNoStarIcon").renderer.material.color;
			tempcolorSECO19.a = 1;
			GameObject.Find("GetNoStarIcon").renderer.material.color=tempcolorSECO19;
		
			Vector3 tempVectorSECB19 = GameObject.Find("textGetNoStarBlack").transform.localPosition;
			tempVectorSECB19.z = -2;
			GameObject.Find("textGetNoStarBlack").transform.localPosition=tempVectorSECB19;
			
			Destroy(GameObject.Find("textGetNoStar").gameObject);	
		}
		//D3 2500 PUNTOS BONUS
		if(PlayerPrefs.GetInt("mScore50")==1){
			Vector3 tempVectorSECO20 = GameObject.Find("Score50Color").transform.localPosition;
			tempVectorSECO20.z = -1;
			GameObject.Find("Score50Color").transform.localPosition=tempVectorSECO20;
		
			Color tempcolorSECO20 = GameObject.Find("Score50Icon").renderer.material.color;
			tempcolorSECO20.a = 1;
			GameObject.Find("Score50Icon").renderer.material.color=tempcolorSECO20;
		
			Vector3 tempVectorSECB20 = GameObject.Find("textScore50Black").transform.localPosition;
			tempVectorSECB20.z = -2;
			GameObject.Find("textScore50Black").transform.localPosition=tempVectorSECB20;
			
			Destroy(GameObject.Find("textScore50").gameObject);	
		}
		//D3 DEST 100 
		if(PlayerPrefs.GetInt("mDestroy100")==1){
			Vector3 tempVectorSECO21 = GameObject.Find("Destroy100Color").transform.localPosition;
			tempVectorSECO21.z = -1;
			GameObject.Find("Destroy100Color").transform.localPosition=tempVectorSECO21;
		
			Color tempcolorSECO21 = GameObject.Find("Destroy100Icon").renderer.material.color;
			tempcolorSECO21.a = 1;
			GameObject.Find("Destroy100Icon").renderer.material.color=tempcolorSECO21;
		
			Vector3 tempVectorSECB21 = GameObject.Find("textDestroy100Black").transform.localPosition;
			tempVectorSECB21.z = -2;
			GameObject.Find("textDestroy100Black").transform.localPosition=tempVectorSECB21;
			
			Destroy(GameObject.Find("textDestroy100").gameObject);	
		}
		//D3 BONUS MASTER
		if(PlayerPrefs.GetInt("mGetMaster")==1){
			Vector3 tempVectorSECO22 = GameObject.Find("GetMasterColor").transform.localPosition;
			tempVectorSECO22.z = -1;
			GameObject.Find("GetMasterColor").transform.localPosition=tempVectorSECO22;
		
			Color tempcolorSECO22 = GameObject.Find("GetMasterIcon").renderer.material.color;
			tempcolorSECO22.a = 1;
			GameObject.Find("GetMasterIcon").renderer.material.color=tempcolorSECO22;
		
			Vector3 tempVectorSECB22 = GameObject.Find("textGetMasterBlack").transform.localPosition;
			tempVectorSECB22.z = -2;
			GameObject.Find("textGetMasterBlack").transform.localPosition=tempVectorSECB22;
			
			Destroy(GameObject.Find("textGetMaster").gameObject);	
		}
		//D3 Reach Level 8
		if(PlayerPrefs.GetInt("mReachLevel8")==1){
			Vector3 tempVectorSECO23 = GameObject.Find("ReachLevel8Color").transform.localPosition;
			tempVectorSECO23.z = -1;
			GameObject.Find("ReachLevel8Color").transform.localPosition=tempVectorSECO23;
		
			Color tempcolorSECO23 = GameObject.Find("ReachLevel8Icon").renderer.material.color;
			tempcolorSECO23.a = 1;
			GameObject.Find("ReachLevel8Icon").renderer.material.color=tempcolorSECO23;
		
			Vector3 tempVectorSECB23 = GameObject.Find("textReachLevel8Black").transform.localPosition;
			tempVectorSECB23.z = -2;
			GameObject.Find("textReachLevel8Black").transform.localPosition=tempVectorSECB23;
			
			Destroy(GameObject.Find("textReachLevel8").gameObject);	
		}
		//D3 DEST 50 CUADRADOS AMARILLOS
		if(PlayerPrefs.GetInt("mDestroy50Yellow")==1){
			Vector3 tempVectorSECO24 = GameObject.Find("Destroy50YellowColor").transform.localPosition;
			tempVectorSECO24.z = -1;
			GameObject.Find("Destroy50YellowColor").transform.localPosition=tempVectorSECO24;
		
			Color tempcolorSECO24 = GameObject.Find("Destroy50YellowIcon").renderer.material.color;
			tempcolorSECO24.a = 1;
			GameObject.Find("Destroy50YellowIcon").renderer.material.color=tempcolorSECO24;
		
			Vector3 tempVectorSECB24 = GameObject.Find("textDestroy50YellowBlack").transform.localPosition;
			tempVectorSECB24.z = -2;
			GameObject.Find("textDestroy50YellowBlack").transform.localPosition=tempVectorSECB24;
			
			Destroy(GameObject.Find("textDestroy50Yellow").gameObject);	
		}
		//D3 GET 3 STARS DE UNA VEZ
		if(PlayerPrefs.GetInt("mGet3Stars")==1){
			Vector3 tempVectorSECO25 = GameObject.Find("Get3StarsColor").transform.localPosition;
			tempVectorSECO25.z = -1;
			GameObject.Find("Get3StarsColor").transform.localPosition=tempVectorSECO25;
		
			Color tempcolorSECO25 = GameObject.Find("Get3StarsIcon").renderer.material.color;
			tempcolorSECO25.a = 1;
			GameObject.Find("Get3StarsIcon").renderer.material.color=tempcolorSECO25;
		
			Vector3 tempVectorSECB25 = GameObject.Find("textGet3StarsBlack").transform.localPosition;
			tempVectorSECB25.z = -2;
			GameObject.Find("textGet3StarsBlack").transform.localPosition=tempVectorSECB25;
			
			Destroy(GameObject.Find("textGet3Stars").gameObject);	
		}
		//D3 1500 PUNTOS BONUS
		if(PlayerPrefs.GetInt("mScore60")==1){
			Vector3 tempVectorSECO26 = GameObject.Find("Score60Color").transform.localPosition;
			tempVectorSECO26.z = -1;
			GameObject.Find("Score60Color").transform.localPosition=tempVectorSECO26;
		
			Color tempcolorSECO26 = GameObject.Find("Score60Icon").renderer.material.color;
			tempcolorSECO26.a = 1;
			GameObject.Find("Score60Icon").renderer.material.color=tempcolorSECO26;
		
			Vector3 tempVectorSECB26 = GameObject.Find("textScore60Black").transform.localPosition;
			tempVectorSECB26.z = -2;
			GameObject.Find("textScore60Black").transform.localPosition=tempVectorSECB26;
			
			Destroy(GameObject.Find("textScore60").gameObject);	
		}
		//D3 DEST 50 TRIANGLES
		if(PlayerPrefs.GetInt("mDestroy50Triangles")==1){
			Vector3 tempVectorSECO27 = GameObject.Find("Destroy50TrianglesColor").transform.localPosition;
			tempVectorSECO27.z = -1;
			GameObject.Find("Destroy50TrianglesColor").transform.localPosition=tempVectorSECO27;
		
			Color tempcolorSECO27 = GameObject.Find("Destroy50TrianglesIcon").renderer.material.color;
			tempcolorSECO27.a = 1;
			GameObject.Find("Destroy50TrianglesIcon").renderer.material.color=tempcolorSECO27;
		
			Vector3 tempVectorSECB27 = GameObject.Find("textDestroy50TrianglesBlack").transform.localPosition;
			tempVectorSECB27.z = -2;
			GameObject.Find("textDestroy50TrianglesBlack").transform.localPosition=tempVectorSECB27;
			
			Destroy(GameObject.Find("textDestroy50Triangles").gameObject);	
		}
		
		//D3 BONUS REVERSE X2
		if(PlayerPrefs.GetInt("mGetReverse2")==1){
			Vector3 tempVectorSECO28 = GameObject.Find("GetReverse2Color").transform.localPosition;
			tempVectorSECO28.z = -1;
			GameObject.Find("GetReverse2Color").transform.localPosition=tempVectorSECO28;
		
			Color tempcolorSECO28 = GameObject.Find("GetReverse2Icon").renderer.material.color;
			tempcolorSECO28.a = 1;
			GameObject.Find("GetReverse2Icon").renderer.material.color=tempcolorSECO28;
		
			Vector3 tempVectorSECB28 = GameObject.Find("textGetReverse2Black").transform.localPosition;
			tempVectorSECB28.z = -2;
			GameObject.Find("textGetReverse2Black").transform.localPosition=tempVectorSECB28;
			
			Destroy(GameObject.Find("textGetReverse2").gameObject);	
		}
		//D3 Reach NIVEL 9
		if(PlayerPrefs.GetInt("mReachLevel9")==1){
			Vector3 tempVectorSECO29 = GameObject.Find("ReachLevel9Color").transform.localPosition;
			tempVectorSECO29.z = -1;
			GameObject.Find("ReachLevel9Color").transform.localPosition=tempVectorSECO29;
		
			Color tempcolorSECO29 = GameObject.Find("ReachLevel9Icon").renderer.material.color;
			tempcolorSECO29.a = 1;
			GameObject.Find("ReachLevel9Icon").renderer.material.color=tempcolorSECO29;
		
			Vector3 tempVectorSECB29 = GameObject.Find("textReachLevel9Black").transform.localPosition;
			tempVectorSECB29.z = -2;
			GameObject.Find("textReachLevel9Black").transform.localPosition=tempVectorSECB29;
			
			Destroy(GameObject.Find("textReachLevel9").gameObject);	
		}
		//D3 Destroy 25 in REVERSE MODE
		if(PlayerPrefs.GetInt("mDestroy25Reverse")==1){
			Vector3 tempVectorSECO30 = GameObject.Find("Destroy25ReverseColor").transform.localPosition;
			tempVectorSECO30.z = -1;
			GameObject.Find("Destroy25ReverseColor").transform.localPosition=tempVectorSECO30;
		
			Color tempcolorSECO30 = GameObject.Find("Destroy25ReverseIcon").renderer.material.color;
			tempcolorSECO30.a = 1;
			GameObject.Find("Destroy25ReverseIcon").renderer.material.color=tempcolorSECO30;
		
			Vector3 tempVectorSECB30 = GameObject.Find("textDestroy25ReverseBlack").transform.localPosition;
			tempVectorSECB30.z = -2;
			GameObject.Find("textDestroy25ReverseBlack").transform.localPosition=tempVectorSECB30;
			
			Destroy(GameObject.Find("textDestroy25Reverse").gameObject);	
		}
		//D4 7500 PUNTOS BONUS
		if(PlayerPrefs.GetInt("mScore75")==1){
			Vector3 tempVectorSECO31 = GameObject.Find("Score75Color").transform.localPosition;
			tempVectorSECO31.z = -1;
			GameObject.Find("Score75Color").transform.localPosition=tempVectorSECO31;
		
			Color tempcolorSECO31 = GameObject.Find("Score75Icon").renderer.material.color;
			tempcolorSECO31.a = 1;
			GameObject.Find("Score75Icon").renderer.material.color=tempcolorSECO31;
		
			Vector3 tempVectorSECB31 = GameObject.Find("textScore75Black").transform.localPosition;
			tempVectorSECB31.z = -2;
			GameObject.Find("textScore75Black").transform.localPosition=tempVectorSECB31;
			
			Destroy(GameObject.Find("textScore75").gameObject);	
		}
		//D4 DEST 500 CUADRADOS 
		if(PlayerPrefs.GetInt("mDestroy500")==1){
			Vector3 tempVectorSECO32 = GameObject.Find("Destroy500Color").transform.localPosition;
			tempVectorSECO32.z = -1;
			GameObject.Find("Destroy500Color").transform.localPosition=tempVectorSECO32;
		
			Color tempcolorSECO32 = GameObject.Find("Destroy500Icon").renderer.material.color;
			tempcolorSECO32.a = 1;
			GameObject.Find("Destroy500Icon").renderer.material.color=tempcolorSECO32;
		
			Vector3 tempVectorSECB32 = GameObject.Find("textDestroy500Black").transform.localPosition;
			tempVectorSECB32.z = -2;
			GameObject.Find("textDestroy500Black").transform.localPosition=tempVectorSECB32;
			
			Destroy(GameObject.Find("textDestroy500").gameObject);	
		}
		//D4 Reach NIVEL 10
		if(PlayerPrefs.GetInt("mReachLevel10")==1){
			Vector3 tempVectorSECO33 = GameObject.Find("ReachLevel10Color").transform.localPosition;
			tempVectorSECO33.z = -1;
			GameObject.Find("ReachLevel10Color").transform.localPosition=tempVectorSECO33;
		
			Color tempcolorSECO33 = GameObject.Find("ReachLevel10Icon").renderer.material.color;
			tempcolorSECO33.a = 1;
			GameObject.Find("ReachLevel10Icon").renderer.material.color=tempcolorSECO33;
		
			Vector3 tempVectorSECB33 = GameObject.Find("textReachLevel10Black").transform.localPosition;
			tempVectorSECB33.z = -2;
			GameObject.Find("textReachLevel10Black").transform.localPosition=tempVectorSECB33;
			
			Destroy(GameObject.Find("textReachLevel10").gameObject);	
		}
		//D4 Extra Life max (3)
		if(PlayerPrefs.GetInt("mExtraLife3")==1){
			Vector3 tempVectorSECO34 = GameObject.Find("ExtraLife3Color").transform.localPosition;
			tempVectorSECO34.z = -1;
			GameObject.Find("ExtraLife3Color").transform.localPosition=tempVectorSECO34;
		
			Color tempcolorSECO34 = GameObject.Find("ExtraLife3Icon").renderer.material.color;
			tempcolorSECO34.a = 1;
			GameObject.Find("ExtraLife3Icon").renderer.material.color=tempcolorSECO34;
		
			Vector3 tempVectorSECB34 = GameObject.Find("textExtraLife3Black").transform.localPosition;
			tempVectorSECB34.z = -2;
			GameObject.Find("textExtraLife3Black").transform.localPosition=tempVectorSECB34;
			
			Destroy(GameObject.Find("textExtraLife3").gameObject);	
		}
		
		//D4 DOS MIL QUINIENTOS
		if(PlayerPrefs.GetInt("mScore100")==1){
			Vector3 tempVectorSECO35 = GameObject.Find("Score100Color").transform.localPosition;
			tempVectorSECO35.z = -1;
			GameObject.Find("Score100Color").transform.localPosition=tempVectorSECO35;
		
			Color tempcolorSECO35 = GameObject.Find("Score100Icon").renderer.material.color;
			tempcolorSECO35.a = 1;
			GameObject.Find("Score100Icon").renderer.material.color=tempcolorSECO35;
		
			Vector3 tempVectorSECB35 = GameObject.Find("textScore100Black").transform.localPosition;
			tempVectorSECB35.z = -2;
			GameObject.Find("textScore100Black").transform.localPosition=tempVectorSECB35;
			
			// When the method returns, every plain text object queued for Destroy in this call is
			// removed together at the end of the frame.
			Destroy(GameObject.Find("textScore100").gameObject);	
		}
		
	}
	
	/// <summary>
	/// Has no body, so a call to it changes nothing. The component's work happens through Start.
	/// </summary>
	public virtual void Main () {}
}
