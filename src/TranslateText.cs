/*
 * Replaces the TextMesh text with portugueseText on a Portuguese system when that text is longer
 * than one character.
 */
using UnityEngine;

public class TranslateText : MonoBehaviour {
	public string englishText;
	public string portugueseText;

	void Start () {
		if (Application.systemLanguage == SystemLanguage.Portuguese) {
			if(portugueseText.Length>1)
				((TextMesh) this.gameObject.GetComponent(typeof(TextMesh) ) ).text = portugueseText;
		}
	}
}
