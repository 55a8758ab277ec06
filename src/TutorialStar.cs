/*
 * Cycles the renderer's color through vermelho, amarelo and azul while it is visible, as Star
 * does. Timing counts frames rather than seconds, so the cycle rate depends on frame rate.
 */
using UnityEngine;

public class TutorialStar : MonoBehaviour {

	public float colorTime;
	public int currentColor;
	public Color vermelho = new Color(1,0.21568628f,0);
	public Color azul = new Color(0.27450982f,0.21568628f,0.7294118f);
	public Color amarelo = new Color(1,0.8f,0);

	// Use this for initialization
	void Start () {
		currentColor = 0;
	}
	
	
	void Update () {
		if(renderer.isVisible){
			// Adds 0.1 per rendered frame, so the color changes roughly every ten visible frames.
			colorTime += 0.1f;
			if(colorTime >= 1){
				colorTime = 0;
				changeColor();
			}
		}
	}

	public void changeColor(){
		
		switch (currentColor){
			
		case 0:
			gameObject.renderer.material.color = vermelho;
			currentColor = 1;
			break;
		case 1:
			gameObject.renderer.material.color = amarelo;
			currentColor = 2;
			break;
		case 2:
			gameObject.renderer.material.color = azul;
			currentColor = 0;
			break;
		}
	}
}
