// The typed commands: the player's finger, keys and eyes on the headless screen (720x1280).
// wait S, tap NAME, tap X Y, swipe DY, key escape, look, show NAME, prefs, quit.
using System;
using System.Globalization;
using System.Linq;
using Headless;
using UnityEngine;

/// <summary>
/// Holds no state of its own beyond the player. Each command drives that player in whole frames: it
/// sets input with SetInput, then runs Step, and Step clears Input at the frame's end. So whatever
/// a command sets is seen by the scripts for exactly one frame.
/// </summary>
public class Commands
{
    private readonly Player player;

    public Commands(Player player) { this.player = player; }

    // Runs one command line; false when it asks to quit.
    public bool Do(string line)
    {
        // Splits into at most two parts, the command word and the rest untouched. So "tap 100 200"
        // gives "tap" and "100 200", and a blank line gives the empty word, which does nothing.
        var words = line.Trim().Split(' ', 2);
        string argument = words.Length > 1 ? words[1].Trim() : "";
        switch (words[0])
        {
            case "": break;
            // Run steps round(S × 60) frames, so "wait 0.5" runs 30 frames. A non-numeric argument
            // makes float.Parse throw out of Do.
            case "wait": player.Run(Number(argument)); break;
            case "tap": Tap(argument); break;
            case "swipe": Swipe(Number(argument)); break;
            // Only "key escape" matches; any other key falls to the default case. The press goes
            // with no touches and no click, for a single frame.
            case "key" when argument == "escape":
                player.SetInput(new Touch[0], key: KeyCode.Escape);
                player.Step();
                break;
            case "look": Look(); break;
            case "show": Show(argument); break;
            case "prefs":
                // Integers print before strings, each group sorted by key, and string values go
                // through Quote.
                foreach (var pref in PlayerPrefs.Ints.OrderBy(p => p.Key))
                    Console.WriteLine(pref.Key + " = " + pref.Value);
                foreach (var pref in PlayerPrefs.Strings.OrderBy(p => p.Key))
                    Console.WriteLine(pref.Key + " = " + Quote(pref.Value));
                break;
            case "quit": return false;
            default: Console.WriteLine("unknown command: " + line); break;
        }
        return true;
    }

    /// <summary>
    /// The invariant culture makes "0.5" parse the same whatever the machine's locale.
    /// </summary>
    private static float Number(string text) => float.Parse(text, CultureInfo.InvariantCulture);

    private static string Quote(string text) => "\"" + text.Replace("\n", "\\n") + "\"";

    // Touches and clicks for one frame at an object's point on screen, or at a screen point.
    private void Tap(string target)
    {
        // The argument is read as a point only when it is exactly two numbers. "Cell 1" has two
        // parts but "Cell" is not a number, so it is looked up as a name.
        var numbers = target.Split(' ');
        Vector3 point;
        if (numbers.Length == 2 && float.TryParse(numbers[0], NumberStyles.Float, CultureInfo.InvariantCulture, out var x)
            && float.TryParse(numbers[1], NumberStyles.Float, CultureInfo.InvariantCulture, out var y))
            point = new Vector3(x, y, 0);
        else
        {
            // Takes the first live object with that exact name that is also in view, so an
            // off-screen object of the same name is passed over. Prefabs are out of the live list
            // and never match.
            var o = player.Live().FirstOrDefault(g => g.name == target && player.InView(g));
            if (o == null)
            {
                Console.WriteLine("refused: " + target + " is not on screen");
                return;
            }
            // Only the object's position counts here, not the size of its collider.
            point = Camera.main.WorldToScreenPoint(o.transform.position);
        }
        // Checks both forms of target; a point exactly on the edge, such as x = 720, is still
        // accepted.
        if (point.x < 0 || point.x > Player.ScreenWidth || point.y < 0 || point.y > Player.ScreenHeight)
        {
            Console.WriteLine("refused: the point is off the screen");
            return;
        }
        // The same point goes in as a Began touch and as a mouse click for this one frame. No
        // Ended touch follows.
        player.SetInput(new[] { new Touch { position = point, phase = TouchPhase.Began, deltaTime = Time.deltaTime } }, point);
        player.Step();
    }

    // A finger put down mid-screen, moved dy pixels up over eight frames, then lifted.
    private void Swipe(float dy)
    {
        // Ten frames in all: Began, eight Moved, Ended. With dy = 160, each Moved frame adds 20 to
        // y and reports deltaPosition (0, 20), so the finger goes from the centre at y 640 to y
        // 800.
        const int moves = 8;
        var at = new Vector2(Player.ScreenWidth / 2f, Player.ScreenHeight / 2f);
        player.SetInput(new[] { new Touch { position = at, phase = TouchPhase.Began } });
        player.Step();
        for (int i = 0; i < moves; i++)
        {
            at.y += dy / moves;
            player.SetInput(new[] { new Touch { position = at, deltaPosition = new Vector2(0, dy / moves), deltaTime = 1f / Player.FramesPerSecond, phase = TouchPhase.Moved } });
            player.Step();
        }
        player.SetInput(new[] { new Touch { position = at, phase = TouchPhase.Ended } });
        player.Step();
    }

    private void Look()
    {
        var camera = Camera.main;
        Console.WriteLine("scene " + player.SceneName + ", camera at " + camera.transform.position + ", size " + camera.orthographicSize + ", time scale " + Time.timeScale);
        // Lists only objects in view. A text line appears only for non-empty text, and alpha is
        // printed only below 1, with objects lacking a renderer counted as opaque.
        foreach (var o in player.Live().Where(player.InView).ToList())
        {
            var screen = camera.WorldToScreenPoint(o.transform.position);
            var text = (TextMesh)o.GetComponent(typeof(TextMesh));
            float alpha = o.renderer?.material.color.a ?? 1;
            if (text != null && text.text != "")
                Console.WriteLine("  text " + o.name + ": " + Quote(text.text) + (alpha < 1 ? $" (alpha {alpha:0.##})" : ""));
            // Any object with a Collider gets a tap line with its tag and rounded screen point,
            // which is the point "tap NAME" would use.
            if (o.GetComponent(typeof(Collider)) != null)
                Console.WriteLine($"  tap {o.name} [{o.tag}] at ({screen.x:0}, {screen.y:0})");
        }
    }

    private void Show(string name)
    {
        // GameObject.Find does not filter by view, so this can report objects that Tap refuses.
        var o = GameObject.Find(name);
        if (o == null)
        {
            Console.WriteLine("no object named " + name);
            return;
        }
        var t = o.transform;
        Console.WriteLine($"{o.name}: position {t.position}, local {t.localPosition}, scale {t.localScale}, rotation {t.rotation}, angles {t.localEulerAngles}, tag {o.tag}, layer {o.layer}, {(player.InView(o) ? "in view" : "out of view")}");
        if (o.renderer != null)
            Console.WriteLine("  colour " + o.renderer.material.color + ", texture " + (o.renderer.material.mainTexture?.name ?? "none"));
        if (o.GetComponent(typeof(TextMesh)) is TextMesh text)
            Console.WriteLine("  text " + Quote(text.text) + ", font size " + text.fontSize);
        if (o.GetComponent(typeof(AudioSource)) is AudioSource audio)
            Console.WriteLine($"  sound {(audio.isPlaying ? "playing" : "stopped")}, volume {audio.volume:0.###}, pitch {audio.pitch:0.##}");
        if (o.GetComponent(typeof(Animator)) is Animator animator)
            Console.WriteLine("  animator " + string.Join(", ", animator.parameters.Select(p => p.Key + " " + p.Value)));
        Console.WriteLine("  components " + string.Join(", ", o.components.Select(c => c.GetType().Name)));
    }
}
