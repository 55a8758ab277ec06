/*
 * Component whose fade and live calls set flags for other code; live also makes the renderer's
 * material more opaque.
 */
using UnityEngine;

[System.Serializable]
public class FadeText : MonoBehaviour
{
   	public bool shouldFade = false;
	public bool shouldLive = false;
	
	public virtual void Start()
	{
	}

	public virtual void Update()
	{
	}

	public virtual void fade ()
	{
		shouldFade = true;
	}

	public virtual void live ()
	{
		// Color is a struct, so it is copied, changed and assigned back.
		Color color = this.renderer.material.color;
		// No clamping here: alpha 0.8 becomes 1.3.
		color.a = color.a + 0.5f;
		this.renderer.material.color = color;
		shouldLive = true;
	}

	public virtual void Main()
	{
	}
}
