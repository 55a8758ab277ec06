/*
 * On start, puts text1 and text2 on separate lines in the TextMesh and sets its font size to 125.
 */
using UnityEngine;

[System.Serializable]
public class customText : MonoBehaviour {
	public string text1;
	
	public string text2;
	
	public virtual void Start () {
		((TextMesh)(GetComponent(typeof(TextMesh)))).text = text1 + " \n" + text2;
		((TextMesh)(GetComponent(typeof(TextMesh)))).fontSize = 125;
	}
}
