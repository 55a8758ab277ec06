/*
 * Sets this object's color at start with a 0.01-second iTween tween; c1 to c3 are on a 0–255
 * scale, so 255 becomes 1.0.
 */
using UnityEngine;

[System.Serializable]
public class colorTo : MonoBehaviour {
public int c1; 
public int c2;
public int c3;

public void Start(){
 
iTween.ColorTo(gameObject,iTween.Hash("r",c1/255.0f , "g", c2/255.0f, "b",c3/255.0f, "time",0.01f ));
}
public void Update () {

}
}
