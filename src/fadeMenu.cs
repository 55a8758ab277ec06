/*
 * On start, uses iTween to fade the Wall object to alpha 0 over 1.5 seconds, with go named as the
 * completion callback.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class fadeMenu : MonoBehaviour {

	public virtual void Start () {
		GameObject coisa = GameObject.Find("Wall").gameObject;
		Hashtable parametros = new Boo.Lang.Hash();
		parametros.Add("a", 0);
		parametros.Add("time", 1.5F);
		parametros.Add("OnComplete", "go");
		iTween.FadeTo(coisa, parametros);
		}

	
	public virtual void Update () {
	}

	
	/// <summary>
	/// Destroys the whole GameObject, not just this script.
	/// </summary>
	public virtual void go () {
		Destroy(gameObject);
	}
}
