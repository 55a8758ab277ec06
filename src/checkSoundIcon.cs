/*
 * On start, calls setDefault on this object's ChangeTexture when GameSettings has soundOn set, and
 * setSecondary otherwise.
 */
using UnityEngine;

[System.Serializable]
public class checkSoundIcon : MonoBehaviour {
	public virtual void Start () {
		if (((GameSettings)GameObject.Find("GameSettings").GetComponent(typeof(GameSettings))).soundOn) {
			((ChangeTexture)gameObject.GetComponent(typeof(ChangeTexture))).setDefault();
		}
		else {
			((ChangeTexture)gameObject.GetComponent(typeof(ChangeTexture))).setSecondary();
		}
	}
}
