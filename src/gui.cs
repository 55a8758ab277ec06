/*
 * Draws two buttons only while the static guiON flag is true, and Start sets the flag to false.
 */
using UnityEngine;
using System;

[System.Serializable]
public class gui : MonoBehaviour {
	/// <summary>
	/// Because the flag is static, every gui instance shares it, and any instance that starts sets
	/// it to false.
	/// </summary>
	[NonSerialized]
	public static bool guiON;
	
	public Texture btnTexture;
	
	public virtual void Start () {
		guiON = false;
	}

	
	public virtual void Update () {
	}

	
	public virtual void OnGUI () {
		if (guiON) {
			if (GUI.Button(new Rect(10, 650, 100, 60), "Teste0")) {
				// Loads the scene named "main".
				Application.LoadLevel("main");
			}
			if (GUI.Button(new Rect(10, 750, 80, 50), "Off")) {
				guiON = false;
			}
		}
	}
}
