// Small helpers the scene builders use to lay out objects, as the Unity editor would.
using UnityEngine;

static class Build
{
    public static GameObject Object(string name, float x, float y, float z, Transform parent = null)
    {
        var o = new GameObject(name);
        o.transform.parent = parent;
        o.transform.localPosition = new Vector3(x, y, z);
        return o;
    }

    // A drawn object: a quad or sprite with its own material.
    public static GameObject Shape(string name, float x, float y, float z, Transform parent = null, Color? color = null)
    {
        var o = Object(name, x, y, z, parent);
        o.AddComponent<Renderer>().material.color = color ?? Color.white;
        return o;
    }

    public static GameObject Text(string name, string text, float x, float y, float z, Transform parent = null)
    {
        var o = Shape(name, x, y, z, parent);
        o.AddComponent<TextMesh>().text = text;
        return o;
    }

    // Something to tap: a collider of the given size and the tag its handler checks.
    public static GameObject Button(string name, string tag, string label, float x, float y, float z, Transform parent = null, float width = 60, float height = 20)
    {
        var o = Text(name, label, x, y, z, parent);
        o.tag = tag;
        o.AddComponent<BoxCollider>().size = new Vector3(width, height, 1);
        return o;
    }

    public static GameObject Sound(string name)
    {
        var o = Object(name, 0, 0, 0);
        o.AddComponent<AudioSource>();
        return o;
    }

    public static void MainCamera()
    {
        var o = Object("Main Camera", 0, 0, -100);
        o.tag = "MainCamera";
        o.AddComponent<Camera>().orthographicSize = 160;
    }

    public static Texture2D Blank(string name) => new Texture2D(name);
}
