// Stand-in for the Unity engine's runtime services (Time, Random, Input, PlayerPrefs,
// Application, GUI, AudioSource, Animator, coroutine yields): only the members the scripts in
// src/ call, working for real on the headless player in Player.cs.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text.Json;
using Headless;

namespace UnityEngine
{
    public static class Time
    {
        public static float deltaTime { get; private set; }
        public static float time { get; private set; }
        public static float timeScale { get; set; } = 1;
        internal static float unscaledDeltaTime => 1f / Player.FramesPerSecond;

        internal static void Reset() { deltaTime = 0; time = 0; timeScale = 1; }

        internal static void Advance()
        {
            // Every frame is the same step, 1/FramesPerSecond times timeScale; Unity measures
            // deltaTime from real frame times.
            deltaTime = unscaledDeltaTime * timeScale;
            time += deltaTime;
        }
    }

    public static class Random
    {
        internal static System.Random source = new System.Random();

        // Max excluded; with min above max the result lies in (max, min], as in Unity.
        public static int Range(int min, int max) =>
            min < max ? source.Next(min, max) : min > max ? min - source.Next(min - max) : min;

        // Both ends included.
        public static float Range(float min, float max) => min + (max - min) * (float)(source.Next((1 << 24) + 1) / (double)(1 << 24));
    }

    public enum TouchPhase { Began, Moved, Ended }

    public enum KeyCode { Escape = 27 }

    public struct Touch
    {
        public Vector2 position;
        public Vector2 deltaPosition;
        public float deltaTime;
        public TouchPhase phase;
    }

    public static class Input
    {
        internal static Touch[] frameTouches = new Touch[0];
        internal static bool mouseDown;
        internal static Vector3 mouse;
        internal static readonly HashSet<KeyCode> keysDown = new HashSet<KeyCode>();

        public static int touchCount => frameTouches.Length;
        public static Touch[] touches => (Touch[])frameTouches.Clone();
        public static Touch GetTouch(int index) => frameTouches[index];
        /// <summary>
        /// Only button 0 can read as pressed; Unity also reports buttons 1 and 2.
        /// </summary>
        public static bool GetMouseButtonDown(int button) => button == 0 && mouseDown;
        public static Vector3 mousePosition => mouse;
        public static bool GetKeyDown(KeyCode key) => keysDown.Contains(key);

        internal static void Clear()
        {
            frameTouches = new Touch[0];
            mouseDown = false;
            keysDown.Clear();
        }
    }

    /// <summary>
    /// Button draws nothing and takes a press inside the rectangle that frame as the click; Unity's
    /// button fires on release over it.
    /// </summary>
    public static class GUI
    {
        // GUI space has its origin at the top left, screen space at the bottom left.
        public static bool Button(Rect position, string text) =>
            Input.mouseDown && position.Contains(new Vector2(Input.mouse.x, Player.ScreenHeight - Input.mouse.y));
    }

    // Saved as a file, so prefs survive a restart; GAME_PREFS names it.
    public static class PlayerPrefs
    {
        private class Store
        {
            public Dictionary<string, int> ints { get; set; } = new Dictionary<string, int>();
            public Dictionary<string, string> strings { get; set; } = new Dictionary<string, string>();
        }

        private static Store store = new Store();

        internal static string Path => Environment.GetEnvironmentVariable("GAME_PREFS")
            ?? System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), ".tapgame", "prefs.json");

        internal static IEnumerable<KeyValuePair<string, int>> Ints => store.ints;
        internal static IEnumerable<KeyValuePair<string, string>> Strings => store.strings;

        internal static void Load() =>
            store = File.Exists(Path) ? JsonSerializer.Deserialize<Store>(File.ReadAllText(Path)) : new Store();

        private static void Save()
        {
            Directory.CreateDirectory(System.IO.Path.GetDirectoryName(System.IO.Path.GetFullPath(Path)));
            File.WriteAllText(Path, JsonSerializer.Serialize(store));
        }

        public static int GetInt(string key) => store.ints.TryGetValue(key, out var value) ? value : 0;
        public static string GetString(string key) => store.strings.TryGetValue(key, out var value) ? value : "";
        /// <summary>
        /// Each set rewrites the file at once; Unity keeps changes in memory until PlayerPrefs.Save
        /// or quitting.
        /// </summary>
        public static void SetInt(string key, int value) { store.ints[key] = value; Save(); }
        public static void SetString(string key, string value) { store.strings[key] = value; Save(); }
    }

    public enum SystemLanguage { English, Portuguese }

    public static class Application
    {
        public static int targetFrameRate { get; set; }

        // LANG decides, as the device's language would: pt gives Portuguese.
        public static SystemLanguage systemLanguage =>
            (Environment.GetEnvironmentVariable("LANG") ?? "").StartsWith("pt") ? SystemLanguage.Portuguese : SystemLanguage.English;

        public static void LoadLevel(int index) => Player.current.RequestLoad(index);
        public static void LoadLevel(string name) => Player.current.RequestLoad(Player.current.SceneIndex(name));

        public static void Quit()
        {
            Console.WriteLine("Application.Quit");
            Player.current.QuitRequested = true;
        }

        public static void OpenURL(string url) => Console.WriteLine("OpenURL " + url);
    }

    public enum SendMessageOptions { RequireReceiver, DontRequireReceiver }

    public class YieldInstruction { }

    public class WaitForSeconds : YieldInstruction
    {
        internal readonly float seconds;

        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    public class Coroutine : YieldInstruction { }

    public class AudioSource : Behaviour
    {
        public float volume = 1;
        public float pitch = 1;
        public bool isPlaying { get; private set; }

        /// <summary>
        /// No clip plays, so isPlaying stays true until Stop or Pause; in Unity it turns false once
        /// a non-looping clip ends.
        /// </summary>
        public void Play() => isPlaying = true;
        public void Stop() => isPlaying = false;
        public void Pause() => isPlaying = false;
    }

    public class Animator : Behaviour
    {
        internal Dictionary<string, int> parameters = new Dictionary<string, int>();

        public void SetInteger(string name, int value) => parameters[name] = value;

        internal override void OnCloned() => parameters = new Dictionary<string, int>(parameters);
    }
}
