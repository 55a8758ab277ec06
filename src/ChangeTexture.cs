/*
 * Swaps the renderer's main texture between two assigned textures; the sound toggle in ButtonsMenu
 * picks which one.
 */
using UnityEngine;

[System.Serializable]
public class ChangeTexture : MonoBehaviour
{
    public Texture2D textureDefault;
    public Texture2D textureSecondary;
    public virtual void Start()
    {
        
    }

    public virtual void setDefault()
    {
        gameObject.renderer.material.mainTexture = textureDefault;
    }

    public virtual void setSecondary()
    {
        gameObject.renderer.material.mainTexture = textureSecondary;
    }
}
