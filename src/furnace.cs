/*
 * Unity component that only prints a fixed console message when a collider enters its trigger.
 */
using UnityEngine;

[System.Serializable]
public class furnace :  MonoBehaviour {
	public virtual void  Start () {
	}
	
	public virtual void  Update () {
	}
	
	/// <summary>
	/// Unity calls this on trigger contact, which needs a Rigidbody on at least one object.
	/// </summary>
	public virtual void  OnTriggerEnter ( Collider col  ) {
		print("colidiuuuuuuuuuuuuuuuuuuuuuu");
	}
	
	public virtual void  Main () {
	}
}
