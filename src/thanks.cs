/*
 * Rotates four sets of three credit names on a timer. Update counts frame time, and every 3
 * seconds it calls cleanNames. That fade chains through iTween onComplete callbacks to erase, then
 * callNames, then changeNames, which writes the next set. nameOrder holds which set comes next.
 */
using UnityEngine;

[System.Serializable]
public class thanks : MonoBehaviour {
	private float countThanks;
	private int nameOrder; 
	public TextMesh nameA;
	public TextMesh nameB;
	public TextMesh nameC;
	public void Start () {
	countThanks=0;
	nameOrder=0;
	nameA = (TextMesh)GameObject.Find("namethanks1").GetComponent (typeof(TextMesh));
	nameB = (TextMesh)GameObject.Find("namethanks2").GetComponent (typeof(TextMesh));
	nameC = (TextMesh)GameObject.Find("namethanks3").GetComponent (typeof(TextMesh));
	}

	public void Update () {
	countThanks += Time.deltaTime;

    // The timer resets to 0 rather than subtracting 3, so any overshoot is dropped and each
    // interval runs slightly over 3 seconds.
    if (countThanks>=3)
    {
    countThanks = 0;
    cleanNames();}
	}

	public void changeNames () {
	// Starting from 0, the order is namesB, namesC, namesD, then namesA with a wrap back to 0, so
	// the first swap shows namesB.
	switch(nameOrder)
     {
     case 0:
          nameOrder++;
          namesB();
          break;
     case 1:
          nameOrder++;
          namesC();
          break;
     case 2:
          nameOrder++;
          namesD();
          break;
     case 3:
          nameOrder=0;   
          namesA();
          break;
     }}
public void cleanNames(){
iTween.FadeTo(nameA.gameObject,iTween.Hash("a",0 , "time", 0.15f));
iTween.FadeTo(nameB.gameObject,iTween.Hash("a",0 , "time", 0.15f));
// Only this last fade carries the callback. By default iTween sends onComplete to the tweened
// object, so erase runs only if this component sits on nameC's GameObject.
iTween.FadeTo(nameC.gameObject,iTween.Hash("a",0 , "time", 0.15f,"onComplete","erase"));}
public void erase(){
nameA.text=string.Empty;
nameB.text=string.Empty;
nameC.text=string.Empty;
callNames();}
public void callNames(){
iTween.FadeTo(nameA.gameObject,iTween.Hash("a",1 , "time", 0.15f));
iTween.FadeTo(nameB.gameObject,iTween.Hash("a",1 , "time", 0.15f));
iTween.FadeTo(nameC.gameObject,iTween.Hash("a",1 , "time", 0.15f,"onComplete","changeNames"));}
public void namesA(){
nameA.text="Alex R. Sample";
nameB.text= "Jamie Placeholder";
nameC.text= "Robin Example";}
public void namesB(){
nameA.text="Casey Testman";
nameB.text= "Morgan Demo";
nameC.text= "Taylor K. Mock";}
public void namesC(){
nameA.text="Jordan Fictus";
nameB.text= "Riley Stand";
nameC.text= "Quinn Dummy";}
public void namesD(){
nameA.text="Drew Nominal";
nameB.text= "Sam 'S.S.'";
nameC.text= "      Stub";}
}   
