/*
 * Makes an object flash through three colours once turnOn is called. turnOn also pushes the object
 * to z = 600, and Update then changes the colour every ten frames.
 */
using UnityEngine;

[System.Serializable]
public class CrazyBack : MonoBehaviour
{
    public int count;
    public bool alive;
    public int currentColor;
    public Color vermelho;
    public Color azul;
    public Color amarelo;
    /// <summary>
    /// Colours are set in the constructor, before Start; Unity may overwrite these public
    /// serialized fields with inspector values.
    /// </summary>
    public CrazyBack()
    {
        this.vermelho = new Color(1, 0.21568628f, 0f);
        this.azul = new Color(0.27450982f, 0.21568628f, 0.7294118f);
        this.amarelo = new Color(1, 0.8f, 0f);
    }

    public virtual void Start()
    {
        alive = false;
        currentColor = 0;
	}

	public virtual void Update(){
        if (alive == true)
        {
            count++;
            // Counted in frames, not time: at 60 frames per second the colour changes six times a
            // second.
            if (count >= 10)
            {
                this.changeColor();
                count = 0;
            }
        }
        
    }

    public virtual void turnOn()
    {
        alive = true;
        int depth = 600;
        Vector3 position = transform.position;
        position.z = depth;
        transform.position = position;
    }

    public virtual void changeColor()
    {
        // Each call sets the colour for the current index, then advances it: 0 gives azul, 1
        // amarelo, 2 vermelho, and 3 wraps back to 0.
        if(currentColor==0) gameObject.renderer.material.color = azul; else {
        if(currentColor==1) gameObject.renderer.material.color = amarelo; else {
        if(currentColor==2) gameObject.renderer.material.color = vermelho;}}
        currentColor++;
        if (currentColor >= 3)
        {
            currentColor = 0;
        }
    }
}
