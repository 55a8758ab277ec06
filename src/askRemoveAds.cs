/*
 * Localizes an ad-removal prompt once at start: it finds four TextMesh objects by scene name, then
 * writes Portuguese text when the system language is Portuguese and English text otherwise.
 */
using UnityEngine;
[System.Serializable]
public class askRemoveAds : MonoBehaviour {
public TextMesh texto;
public TextMesh hello;
public void Start () {
// GameObject.Find returns null when no object has that name, so a missing object makes this line
// throw.
texto = (TextMesh)GameObject.Find("askText").GetComponent (typeof(TextMesh));
hello = (TextMesh)GameObject.Find("helloText").GetComponent (typeof(TextMesh));
// Any language other than Portuguese gets English.
if(Application.systemLanguage==SystemLanguage.Portuguese){
  texto.text="Caso tenha gostado \n do jogo, ajude os \n desenvolvedores \n removendo anuncios \n para que eles \n continuem fazendo \n mais jogos!";
  hello.text="Ola";
  ((TextMesh)GameObject.Find("removeText").GetComponent (typeof(TextMesh))).text="REMOVER";
  ((TextMesh)GameObject.Find("laterText").GetComponent (typeof(TextMesh))).text="DEPOIS";
 }
else{
  texto.text="If you enjoy \n this game, support \n the developpers \n by removing ads \n so they can keep \n making games.";
  hello.text="Hello";
  ((TextMesh)GameObject.Find("removeText").GetComponent (typeof(TextMesh))).text="REMOVE";
  ((TextMesh)GameObject.Find("laterText").GetComponent (typeof(TextMesh))).text="LATER";
 } 

}
public void Update () {
}}
