/*
 * Fills the main menu from saved PlayerPrefs values when the scene starts. Start may reveal a
 * remove-ads banner, then writes each statistic into its TextMesh. Keys that were never saved show
 * as 0, because GetInt defaults to 0. The challenges label shows currentMission minus one, so a
 * stored 5 displays 4.
 */
using System;
using UnityEngine;

	[System.Serializable]
	public class MainMenu : MonoBehaviour
	{
		
		public virtual void  Start (){
			// The offer appears at most once. All three conditions must hold, for example 21 games
			// played with NoAds at 0, and AskRemove is then set to 1 so later starts skip it.
			if (PlayerPrefs.GetInt ("NoAds") == 0 && PlayerPrefs.GetInt ("GamesPlayed") > 20 && PlayerPrefs.GetInt ("AskRemove") != 1) {
				// The banner is moved to world y 0, keeping its x and z.
				Vector3 vector3 = GameObject.Find ("Remove Ads Banner").transform.position;
				vector3.y = 0;
				GameObject.Find ("Remove Ads Banner").transform.position = vector3;
				PlayerPrefs.SetInt ("AskRemove", 1);
			}
				
			// With no best score saved, this label keeps its scene text, while the stats label
			// below shows 0.
			if (PlayerPrefs.GetInt ("Best") > 0) {
				((TextMesh)GameObject.Find ("Text Number Score").GetComponent (typeof(TextMesh))).text = PlayerPrefs.GetInt ("Best") + "";
			}
			
		
		((TextMesh)GameObject.Find ("statsbesttxt").GetComponent (typeof(TextMesh))).text = PlayerPrefs.GetInt ("Best") + "";
		((TextMesh)GameObject.Find ("statsaveragetxt").GetComponent (typeof(TextMesh))).text = PlayerPrefs.GetInt ("AverageScore") + "";
		((TextMesh)GameObject.Find ("statsgamestxt").GetComponent (typeof(TextMesh))).text = PlayerPrefs.GetInt ("GamesPlayed") + "";
		((TextMesh)GameObject.Find ("statsdestroyedtxt").GetComponent (typeof(TextMesh))).text = PlayerPrefs.GetInt ("TotalDestroyed") + "";
		((TextMesh)GameObject.Find ("statscircletxt").GetComponent (typeof(TextMesh))).text = PlayerPrefs.GetInt ("CirclesDestroyed") + "";
		((TextMesh)GameObject.Find ("statssquaretxt").GetComponent (typeof(TextMesh))).text = PlayerPrefs.GetInt ("SquaresDestroyed") + "";
		((TextMesh)GameObject.Find ("statstriangletxt").GetComponent (typeof(TextMesh))).text = PlayerPrefs.GetInt ("TrianglesDestroyed") + "";
		((TextMesh)GameObject.Find ("statsredtxt").GetComponent (typeof(TextMesh))).text = PlayerPrefs.GetInt ("RedDestroyed") + "";
		((TextMesh)GameObject.Find ("statsbluetxt").GetComponent (typeof(TextMesh))).text = PlayerPrefs.GetInt ("BlueDestroyed") + "";
		((TextMesh)GameObject.Find ("statsyellowtxt").GetComponent (typeof(TextMesh))).text = PlayerPrefs.GetInt ("YellowDestroyed") + "";
		((TextMesh)GameObject.Find ("statsstartxt").GetComponent (typeof(TextMesh))).text = PlayerPrefs.GetInt ("StarsDestroyed") + "";
		
		((TextMesh)GameObject.Find ("statschallengestxt").GetComponent (typeof(TextMesh))).text = (PlayerPrefs.GetInt ("currentMission") - 1) + "";
		((TextMesh)GameObject.Find ("statsmaxleveltxt").GetComponent (typeof(TextMesh))).text = (PlayerPrefs.GetInt ("MaxLevel") + "");
	
		}
		
		public virtual void  Update (){}
	}
