// Stand-in for the Unity engine's object model (UnityEngine.Object, GameObject, Component,
// MonoBehaviour, Transform): only the members the scripts in src/ and the start call, working
// for real on the headless player in Player.cs.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Headless;

namespace UnityEngine
{
    public class Object
    {
        public virtual string name { get; set; }
        internal bool destroyed;

        public static void Destroy(Object obj) => Player.current.Destroy(obj);

        public static void DontDestroyOnLoad(Object target) =>
            ((target as Component)?.gameObject ?? (GameObject)target).kept = true;

        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
        {
            var source = (original as Component)?.gameObject ?? (GameObject)original;
            var clone = Player.current.Clone(source, position, rotation);
            // For any component this returns the clone's Transform, so instantiating a Renderer
            // gives back a Transform; Unity returns the clone's matching component.
            return original is Component ? clone.transform : clone;
        }

        public static Object[] FindObjectsOfType(Type type)
        {
            var found = Player.current.Live().SelectMany(o => new Object[] { o }.Concat(o.components))
                .Where(type.IsInstanceOfType).ToArray();
            var result = Array.CreateInstance(type, found.Length);
            Array.Copy(found, result, found.Length);
            return (Object[])result;
        }

        internal Object ShallowCopy() => (Object)MemberwiseClone();
    }

    public sealed class GameObject : Object
    {
        public string tag = "Untagged";
        public int layer;
        internal bool kept;
        internal readonly List<Component> components = new List<Component>();

        public GameObject(string name)
        {
            this.name = name;
            AddComponent<Transform>();
            Player.current.objects.Add(this);
        }

        public Transform transform => (Transform)components[0];
        public GameObject gameObject => this;
        public Renderer renderer => (Renderer)GetComponent(typeof(Renderer));

        public T AddComponent<T>() where T : Component, new()
        {
            // No Awake or OnEnable runs here; Unity calls a new MonoBehaviour's Awake inside
            // AddComponent.
            var component = new T { gameObject = this };
            components.Add(component);
            return component;
        }

        public Component GetComponent(Type type) => components.FirstOrDefault(type.IsInstanceOfType);

        public Component GetComponentInChildren(Type type) =>
            GetComponent(type) ?? transform.children.Select(c => c.gameObject.GetComponentInChildren(type))
                .FirstOrDefault(c => c != null);

        public bool CompareTag(string tag) => this.tag == tag;

        public void SendMessage(string methodName) => SendMessage(methodName, null, SendMessageOptions.RequireReceiver);
        public void SendMessage(string methodName, object value) => SendMessage(methodName, value, SendMessageOptions.RequireReceiver);
        public void SendMessage(string methodName, SendMessageOptions options) => SendMessage(methodName, null, options);

        public void SendMessage(string methodName, object value, SendMessageOptions options)
        {
            bool received = false;
            foreach (var behaviour in components.OfType<MonoBehaviour>().ToList())
                received |= Player.current.Message(behaviour, methodName, value);
            if (!received && options == SendMessageOptions.RequireReceiver)
                Player.current.Fault("SendMessage " + methodName + " has no receiver!");
        }

        /// <summary>
        /// Names are matched whole, so a name with '/' finds only an object named exactly that;
        /// Unity reads '/' as a path down the hierarchy.
        /// </summary>
        public static GameObject Find(string name) => Player.current.Live().FirstOrDefault(o => o.name == name);

        public static GameObject[] FindGameObjectsWithTag(string tag) =>
            Player.current.Live().Where(o => o.tag == tag).ToArray();
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public override string name { get => gameObject.name; set => gameObject.name = value; }
        public Transform transform => gameObject.transform;
        public Renderer renderer => gameObject.renderer;
        public AudioSource audio => (AudioSource)GetComponent(typeof(AudioSource));
        public string tag => gameObject.tag;

        public Component GetComponent(Type type) => gameObject.GetComponent(type);
        public bool CompareTag(string tag) => gameObject.CompareTag(tag);

        // Gives a clone its own copy of state that Unity keeps per instance.
        internal virtual void OnCloned() { }
    }

    public class Behaviour : Component { }

    public class MonoBehaviour : Behaviour
    {
        internal bool started;

        public Coroutine StartCoroutine(IEnumerator routine) => Player.current.StartCoroutine(this, routine);

        public static void print(object message) => Console.WriteLine(message);
    }

    public class Transform : Component
    {
        private Vector3 local;
        private Transform parentTransform;
        internal readonly List<Transform> children = new List<Transform>();
        public Vector3 localScale = Vector3.one;
        public Quaternion rotation = Quaternion.identity;
        public Vector3 localEulerAngles;

        public Transform parent
        {
            get => parentTransform;
            set
            {
                var world = position;
                parentTransform?.children.Remove(this);
                parentTransform = value;
                value?.children.Add(this);
                position = world;
            }
        }

        public Vector3 localPosition { get => local; set => local = value; }

        public Vector3 lossyScale => parentTransform == null ? localScale : Vector3.Scale(parentTransform.lossyScale, localScale);

        public Vector3 position
        {
            // Parent rotation is ignored and the offset is only scaled: a parent at (1, 0, 0) with
            // scale (2, 2, 2) and local (1, 1, 0) gives (3, 2, 0). Unity also rotates the offset.
            get => parentTransform == null ? local : parentTransform.position + Vector3.Scale(parentTransform.lossyScale, local);
            set
            {
                if (parentTransform == null) { local = value; return; }
                var scale = parentTransform.lossyScale;
                var offset = value - parentTransform.position;
                local = new Vector3(offset.x / scale.x, offset.y / scale.y, offset.z / scale.z);
            }
        }

        public Transform FindChild(string name) => children.FirstOrDefault(c => c.name == name);
    }
}
