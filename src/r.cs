/*
 * Sets this object's material color, either to red or to a randomly chosen red, blue or yellow.
 */
using UnityEngine;

[System.Serializable]
public class r : MonoBehaviour {
	public virtual void Start () {
	}

	
	public virtual void Update () {
	}

	
	public virtual void red () {
		print("red");
		renderer.material.color = Color.red;
	}

	
	public virtual void changeColor () {
		// The 0–1 range is split into thirds: 0.2 gives red, 0.5 gives blue and 0.9 gives yellow.
		float number = Random.Range(0, 1F);
		if (number<=0.33F) {
			renderer.material.color = Color.red;
		}
		else {
			if ((number>0.33F) && (number<=0.66F)) {
				renderer.material.color = Color.blue;
			}
		else {
			if (number>0.66F) {
				renderer.material.color = Color.yellow;
			}
		}
		}
	}
}
