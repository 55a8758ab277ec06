/*
 * On start, finds the GameSettings object and calls its shouldShowAd method.
 */
using UnityEngine;

[System.Serializable]
public class checkAds : MonoBehaviour {
	public virtual void Start () {
		((GameSettings)GameObject.Find("GameSettings").GetComponent(typeof(GameSettings))).shouldShowAd();
	}

	
	public virtual void Update () {
	}
}
