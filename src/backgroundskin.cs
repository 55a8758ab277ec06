/*
 * Swaps the main texture of this object's material to one of five assigned textures. Each public
 * method sets one texture, and backdefault restores the default; nothing here tracks which one is
 * active.
 */
using UnityEngine;

public class backgroundskin : MonoBehaviour {
	public Texture2D invertTexture;
	public Texture2D slowTexture;
	public Texture2D doubleTexture;
	public Texture2D sameTexture;
	public Texture2D defaultTexture;

	// Use this for initialization
	void Start () {

	}
	
	// Update is called once per frame
	void Update () {
	
	}
	public void invert(){
		// The texture is set on the renderer's material instance, so it changes this object only.
		gameObject.renderer.material.mainTexture = invertTexture;
	}

	public void slow(){
		gameObject.renderer.material.mainTexture = slowTexture;
	}

	public void pointsx2(){
		gameObject.renderer.material.mainTexture = doubleTexture;

	}

	public void samerule(){
		gameObject.renderer.material.mainTexture = sameTexture;
	}

	public void backdefault(){
		gameObject.renderer.material.mainTexture = defaultTexture;
	}
}
