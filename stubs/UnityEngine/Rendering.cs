// Stand-in for the Unity engine's rendering, camera and physics parts (Texture, Material,
// Renderer, TextMesh, Camera, Collider, Physics.Raycast): nothing is drawn; each keeps the state
// the scripts set, so the start can show it as text, and taps are hit-tested against colliders.
using System.Linq;
using Headless;

namespace UnityEngine
{
    public class Texture : Object
    {
        public Texture(string name) { this.name = name; }
    }

    // A blank placeholder: the game's art is not part of the scripts.
    public class Texture2D : Texture
    {
        public Texture2D(string name) : base(name) { }
    }

    public class Material
    {
        public Color color = Color.white;
        public Texture mainTexture;
    }

    public class Renderer : Component
    {
        public Material material = new Material();
        public bool isVisible => Player.current.InView(gameObject);

        internal override void OnCloned() =>
            material = new Material { color = material.color, mainTexture = material.mainTexture };
    }

    public class TextMesh : Component
    {
        public string text = "";
        public int fontSize;
    }

    public class Camera : Behaviour
    {
        public float orthographicSize = 5;
        public float nearClipPlane = 0.3f;
        public float farClipPlane = 1000;

        public static Camera main =>
            (Camera)Player.current.Live().FirstOrDefault(o => o.tag == "MainCamera")?.GetComponent(typeof(Camera));

        public float aspect => (float)Player.ScreenWidth / Player.ScreenHeight;

        public Vector3 ViewportToWorldPoint(Vector3 p)
        {
            var c = transform.position;
            return new Vector3(c.x + (p.x - 0.5f) * 2 * orthographicSize * aspect, c.y + (p.y - 0.5f) * 2 * orthographicSize, c.z + p.z);
        }

        public Vector3 WorldToScreenPoint(Vector3 p)
        {
            var c = transform.position;
            return new Vector3(((p.x - c.x) / (2 * orthographicSize * aspect) + 0.5f) * Player.ScreenWidth,
                ((p.y - c.y) / (2 * orthographicSize) + 0.5f) * Player.ScreenHeight, p.z - c.z);
        }

        public Ray ScreenPointToRay(Vector3 p) =>
            new Ray(ViewportToWorldPoint(new Vector3(p.x / Player.ScreenWidth, p.y / Player.ScreenHeight, nearClipPlane)), new Vector3(0, 0, 1));
    }

    public struct Ray
    {
        public Vector3 origin, direction;

        public Ray(Vector3 origin, Vector3 direction) { this.origin = origin; this.direction = direction; }
    }

    public struct RaycastHit
    {
        public Transform transform;
    }

    public class Collider : Component { }

    // A box around its object, size in local units, scaled with the object; rotation is ignored.
    public class BoxCollider : Collider
    {
        public Vector3 size = Vector3.one;
    }

    public static class Physics
    {
        // Casts along the camera's view (+z, as every camera in the game looks) and returns the
        // nearest box that the ray passes through.
        public static bool Raycast(Ray ray, out RaycastHit hitInfo)
        {
            hitInfo = default;
            float best = float.MaxValue;
            foreach (var box in Player.current.Live().SelectMany(o => o.components.OfType<BoxCollider>()))
            {
                var centre = box.transform.position;
                var half = Vector3.Scale(box.size, box.transform.lossyScale) * 0.5f;
                if (System.Math.Abs(ray.origin.x - centre.x) > System.Math.Abs(half.x)
                    || System.Math.Abs(ray.origin.y - centre.y) > System.Math.Abs(half.y)
                    || centre.z + System.Math.Abs(half.z) < ray.origin.z)
                    continue;
                float distance = System.Math.Max(0, centre.z - System.Math.Abs(half.z) - ray.origin.z);
                if (distance < best)
                {
                    best = distance;
                    hitInfo = new RaycastHit { transform = box.transform };
                }
            }
            return hitInfo.transform != null;
        }
    }
}
