// Stand-in for the iTween tweening library: MoveTo, FadeTo, ColorTo, ScaleTo and PunchScale tween
// linearly over "time" (1 s when not given) after "delay", in scaled time or, with
// "ignoretimescale", in real time. Keys are read in any case. Each tween ends exactly on its
// target values and then sends its "oncomplete" message to the tweened object.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public class iTween
{
    private class Tween
    {
        public GameObject target;
        public Func<Action<float>> begin;
        public Action<float> apply;
        public float delay, time, elapsed;
        public bool unscaled;
        public string onComplete;
    }

    private static readonly List<Tween> tweens = new List<Tween>();

    public static Hashtable Hash(params object[] args)
    {
        var table = new Hashtable();
        for (int i = 0; i < args.Length; i += 2)
            table.Add(args[i], args[i + 1]);
        return table;
    }

    public static void MoveTo(GameObject target, Hashtable args) => Add(target, args, a =>
    {
        bool local = a.TryGetValue("islocal", out var isLocal) && (bool)isLocal;
        var t = target.transform;
        var from = local ? t.localPosition : t.position;
        // Only the x, y and z keys set the goal; a "position" or "path" key, which iTween also
        // takes, is ignored here.
        var to = new Vector3(Number(a, "x", from.x), Number(a, "y", from.y), Number(a, "z", from.z));
        return k =>
        {
            var v = new Vector3(Lerp(from.x, to.x, k), Lerp(from.y, to.y, k), Lerp(from.z, to.z, k));
            if (local) t.localPosition = v; else t.position = v;
        };
    });

    public static void FadeTo(GameObject target, Hashtable args) => Add(target, args, a =>
        Tint(target, c => new Color(c.r, c.g, c.b, Number(a, "a", Number(a, "alpha", c.a)))));

    public static void ColorTo(GameObject target, Hashtable args) => Add(target, args, a =>
        Tint(target, c => new Color(Number(a, "r", c.r), Number(a, "g", c.g), Number(a, "b", c.b), Number(a, "a", c.a))));

    public static void ScaleTo(GameObject target, Hashtable args) => Add(target, args, a =>
    {
        var t = target.transform;
        var from = t.localScale;
        var to = new Vector3(Number(a, "x", from.x), Number(a, "y", from.y), Number(a, "z", from.z));
        return k => t.localScale = new Vector3(Lerp(from.x, to.x, k), Lerp(from.y, to.y, k), Lerp(from.z, to.z, k));
    });

    // Swells by the given amounts and settles back on the scale it started from.
    public static void PunchScale(GameObject target, Hashtable args) => Add(target, args, a =>
    {
        var t = target.transform;
        var from = t.localScale;
        var amount = new Vector3(Number(a, "x", 0), Number(a, "y", 0), Number(a, "z", 0));
        return k => t.localScale = k >= 1 ? from : from + amount * (float)(Math.Sin(k * Math.PI * 4) * (1 - k));
    });

    private static Action<float> Tint(GameObject target, Func<Color, Color> goal)
    {
        // Only the object's own renderer is tinted; iTween also tints its children's by default.
        var material = target.renderer?.material;
        if (material == null) return k => { };
        var from = material.color;
        var to = goal(from);
        return k => material.color = new Color(Lerp(from.r, to.r, k), Lerp(from.g, to.g, k), Lerp(from.b, to.b, k), Lerp(from.a, to.a, k));
    }

    private static float Lerp(float from, float to, float k) => k >= 1 ? to : from + (to - from) * k;

    private static float Number(Dictionary<string, object> args, string key, float otherwise) =>
        args.TryGetValue(key, out var value) ? Convert.ToSingle(value) : otherwise;

    private static void Add(GameObject target, Hashtable args, Func<Dictionary<string, object>, Action<float>> begin)
    {
        var a = args.Cast<DictionaryEntry>().ToDictionary(e => (string)e.Key, e => e.Value, StringComparer.OrdinalIgnoreCase);
        tweens.Add(new Tween
        {
            target = target,
            begin = () => begin(a),
            delay = Number(a, "delay", 0),
            time = Number(a, "time", 1),
            unscaled = a.TryGetValue("ignoretimescale", out var real) && (bool)real,
            onComplete = a.TryGetValue("oncomplete", out var message) ? (string)message : null,
        });
    }

    internal static void Clear() => tweens.Clear();

    // Called by the player once a frame, after the scripts' Update.
    internal static void Tick()
    {
        foreach (var tween in tweens.ToList())
        {
            if (tween.target.destroyed)
            {
                tweens.Remove(tween);
                continue;
            }
            float delta = tween.unscaled ? Time.unscaledDeltaTime : Time.deltaTime;
            if (tween.apply == null)
            {
                tween.delay -= delta;
                if (tween.delay > 0) continue;
                tween.apply = tween.begin();
            }
            tween.elapsed += delta;
            float k = tween.time <= 0 ? 1 : Math.Min(1, tween.elapsed / tween.time);
            tween.apply(k);
            if (k < 1) continue;
            tweens.Remove(tween);
            // The message goes out with the default RequireReceiver, so a target with no handler
            // counts as a fault here; iTween sends it without requiring a receiver.
            if (tween.onComplete != null)
                tween.target.SendMessage(tween.onComplete);
        }
    }
}
