// Stand-in for the Unity player itself: a headless loop that loads the scenes the start registers
// by build index, calls Awake, Start, Update and OnGUI, resumes coroutines and runs iTween at 60
// frames a second, applies Destroy and Application.LoadLevel at the end of the frame, and prints
// every exception a script throws and every message with no receiver, as Unity logs them.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Object = UnityEngine.Object;

namespace Headless
{
    public class Player
    {
        public const int ScreenWidth = 720, ScreenHeight = 1280, FramesPerSecond = 60;
        public static Player current;

        private class Routine
        {
            public MonoBehaviour owner;
            public IEnumerator body;
            public float resumeAt;
            public int frame;
        }

        internal readonly List<GameObject> objects = new List<GameObject>();
        private readonly List<(string name, Action build)> scenes = new List<(string, Action)>();
        private readonly List<Object> doomed = new List<Object>();
        private readonly List<Routine> routines = new List<Routine>();
        private int? pendingLoad;
        private int frame;

        public string SceneName { get; private set; }
        public int Faults { get; private set; }
        public bool QuitRequested { get; internal set; }

        public Player(int? seed = null)
        {
            current = this;
            Time.Reset();
            Input.Clear();
            iTween.Clear();
            PlayerPrefs.Load();
            UnityEngine.Random.source = seed.HasValue ? new System.Random(seed.Value) : new System.Random();
        }

        public void AddScene(string name, Action build) => scenes.Add((name, build));

        internal int SceneIndex(string name) => scenes.FindIndex(s => s.name == name);

        internal void RequestLoad(int index) => pendingLoad = index;

        internal IEnumerable<GameObject> Live() => objects;

        // Takes an object out of the scene, as a prefab asset: it is never updated or found.
        public static GameObject Prefab(GameObject root)
        {
            foreach (var o in Tree(root)) current.objects.Remove(o);
            return root;
        }

        public void Load(int index)
        {
            pendingLoad = null;
            foreach (var o in objects.Where(o => !Kept(o)).ToList())
            {
                o.destroyed = true;
                objects.Remove(o);
            }
            int first = objects.Count;
            SceneName = scenes[index].name;
            scenes[index].build();
            // Unity calls OnEnable right after each Awake; this loop calls only Awake.
            foreach (var behaviour in objects.Skip(first).SelectMany(o => o.components.OfType<MonoBehaviour>()).ToList())
                Call(behaviour, "Awake");
        }

        // One frame: Start where it is due, Update, coroutines, tweens, OnGUI, then what the frame
        // destroyed or loaded.
        public void Step()
        {
            frame++;
            Time.Advance();
            foreach (var behaviour in Behaviours().Where(b => !b.started))
            {
                behaviour.started = true;
                if (Call(behaviour, "Start") is IEnumerator routine)
                    StartCoroutine(behaviour, routine);
            }
            // Unity also calls LateUpdate on every script after all Updates of a frame, and
            // FixedUpdate on its own timestep. This Step has no pass for either.
            foreach (var behaviour in Behaviours().Where(b => b.started))
                Call(behaviour, "Update");
            foreach (var routine in routines.ToList())
            {
                if (!Alive(routine.owner))
                    routines.Remove(routine);
                else if (routine.frame < frame && Time.time >= routine.resumeAt && !Advance(routine))
                    routines.Remove(routine);
            }
            iTween.Tick();
            // Called once per frame here. Unity calls OnGUI once for each GUI event, so at least
            // twice a frame (layout and repaint).
            foreach (var behaviour in Behaviours())
                Call(behaviour, "OnGUI");
            foreach (var obj in doomed.ToList())
                Remove(obj);
            doomed.Clear();
            Input.Clear();
            if (pendingLoad.HasValue)
                Load(pendingLoad.Value);
        }

        public void Run(float seconds)
        {
            for (int i = 0; i < Math.Round(seconds * FramesPerSecond) && !QuitRequested; i++)
                Step();
        }

        // Sets what the player's finger and keys do during the next frame.
        public void SetInput(Touch[] touches, Vector3? click = null, KeyCode? key = null)
        {
            Input.frameTouches = touches;
            Input.mouseDown = click.HasValue;
            Input.mouse = click ?? Input.mouse;
            if (key.HasValue) Input.keysDown.Add(key.Value);
        }

        public bool InView(GameObject o)
        {
            var camera = Camera.main;
            if (camera == null) return false;
            var p = camera.WorldToScreenPoint(o.transform.position);
            return p.x >= 0 && p.x <= ScreenWidth && p.y >= 0 && p.y <= ScreenHeight
                && p.z >= camera.nearClipPlane && p.z <= camera.farClipPlane;
        }

        internal Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator body)
        {
            var routine = new Routine { owner = owner, body = body };
            if (Advance(routine)) routines.Add(routine);
            return new Coroutine();
        }

        // Runs a coroutine to its next yield; false once it has ended.
        private bool Advance(Routine routine)
        {
            try
            {
                if (!routine.body.MoveNext()) return false;
            }
            catch (Exception e)
            {
                Report(e);
                return false;
            }
            routine.frame = frame;
            routine.resumeAt = Time.time + ((routine.body.Current as WaitForSeconds)?.seconds ?? 0);
            return true;
        }

        internal void Destroy(Object obj) => doomed.Add(obj);

        internal GameObject Clone(GameObject source, Vector3 position, Quaternion rotation)
        {
            var map = new Dictionary<Object, Object>();
            var clone = CloneTree(source, map);
            clone.name = source.name + "(Clone)";
            clone.transform.position = position;
            clone.transform.rotation = rotation;
            foreach (var component in map.Values.OfType<Component>())
                for (var type = component.GetType(); type != typeof(Component); type = type.BaseType)
                    foreach (var field in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                        if (field.GetValue(component) is Object value && map.TryGetValue(value, out var copy))
                            field.SetValue(component, copy);
            foreach (var behaviour in Tree(clone).SelectMany(o => o.components.OfType<MonoBehaviour>()).ToList())
                Call(behaviour, "Awake");
            return clone;
        }

        private static GameObject CloneTree(GameObject source, Dictionary<Object, Object> map)
        {
            var copy = new GameObject(source.name) { tag = source.tag, layer = source.layer };
            map[source] = copy;
            map[source.transform] = copy.transform;
            copy.transform.localScale = source.transform.localScale;
            copy.transform.localEulerAngles = source.transform.localEulerAngles;
            foreach (var component in source.components.Skip(1))
            {
                var twin = (Component)component.ShallowCopy();
                twin.gameObject = copy;
                twin.OnCloned();
                if (twin is MonoBehaviour behaviour) behaviour.started = false;
                copy.components.Add(twin);
                map[component] = twin;
            }
            foreach (var child in source.transform.children)
            {
                var twin = CloneTree(child.gameObject, map);
                twin.transform.parent = copy.transform;
                twin.transform.localPosition = child.localPosition;
            }
            return copy;
        }

        // Calls a callback the way Unity does: public or not, and only where the script has one.
        internal object Call(MonoBehaviour behaviour, string method)
        {
            var info = Method(behaviour.GetType(), method, 0);
            return info == null ? null : Invoke(behaviour, info, null);
        }

        // SendMessage to one script: a method of that name with no parameter or one; true when
        // the script has it.
        internal bool Message(MonoBehaviour behaviour, string method, object value)
        {
            var info = Method(behaviour.GetType(), method, 1) ?? Method(behaviour.GetType(), method, 0);
            if (info == null) return false;
            Invoke(behaviour, info, info.GetParameters().Length == 1 ? new[] { value } : null);
            return true;
        }

        private static readonly Dictionary<(Type, string, int), MethodInfo> methods = new Dictionary<(Type, string, int), MethodInfo>();

        private static MethodInfo Method(Type type, string name, int parameters)
        {
            if (methods.TryGetValue((type, name, parameters), out var found)) return found;
            for (var t = type; t != typeof(MonoBehaviour) && found == null; t = t.BaseType)
                found = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
                    .FirstOrDefault(m => m.Name == name && m.GetParameters().Length == parameters);
            return methods[(type, name, parameters)] = found;
        }

        private object Invoke(MonoBehaviour behaviour, MethodInfo info, object[] arguments)
        {
            try
            {
                return info.Invoke(behaviour, arguments);
            }
            catch (TargetInvocationException e)
            {
                Report(e.InnerException);
                return null;
            }
        }

        internal void Report(Exception e) => Fault(e.GetType().Name + ": " + e.Message + "\n" + e.StackTrace);

        internal void Fault(string line)
        {
            Faults++;
            Console.WriteLine(line);
        }

        private IEnumerable<MonoBehaviour> Behaviours() =>
            objects.ToList().SelectMany(o => o.components.OfType<MonoBehaviour>().ToList()).Where(Alive).ToList();

        private static bool Alive(MonoBehaviour b) => !b.destroyed && !b.gameObject.destroyed;

        private static bool Kept(GameObject o) => o.kept || (o.transform.parent != null && Kept(o.transform.parent.gameObject));

        internal static IEnumerable<GameObject> Tree(GameObject root) =>
            new[] { root }.Concat(root.transform.children.ToList().SelectMany(c => Tree(c.gameObject)));

        private void Remove(Object obj)
        {
            obj.destroyed = true;
            if (obj is Component component)
                component.gameObject.components.Remove(component);
            else if (obj is GameObject root)
            {
                root.transform.parent = null;
                foreach (var o in Tree(root))
                {
                    o.destroyed = true;
                    objects.Remove(o);
                }
            }
        }
    }
}
