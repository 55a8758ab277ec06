using System;
using System.Globalization;
using System.IO;
using System.Linq;
using Headless;
using UnityEngine;
using Xunit;

// The engine's state is shared, as in Unity, so tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Runs the start as `dotnet run --project game` does, on a prefs file of its own, and types its
// commands. Disposing it fails the test if a script threw or a message found no receiver.
sealed class Session : IDisposable
{
    public readonly Player Player;
    public readonly string PrefsFile;
    private readonly Commands commands;
    private readonly StringWriter output = new StringWriter();
    private readonly TextWriter console = Console.Out;

    public Session(int seed = 1, string prefsFile = null, string language = "en_US.UTF-8")
    {
        PrefsFile = prefsFile ?? Path.Combine(Path.GetTempPath(), "tapgame-" + Guid.NewGuid() + ".json");
        Environment.SetEnvironmentVariable("GAME_PREFS", PrefsFile);
        Environment.SetEnvironmentVariable("LANG", language);
        Console.SetOut(output);
        // A new program starts with the scripts' shared speeds and slow flag at their defaults.
        (Movement.speed, Movement.slowDown, Star.speed) = (1, false, 1);
        Player = Scenes.Start(seed);
        commands = new Commands(Player);
    }

    public string Output => output.ToString();

    public void Do(params string[] lines)
    {
        foreach (var line in lines) commands.Do(line);
    }

    public void Tap(GameObject o)
    {
        var p = Camera.main.WorldToScreenPoint(o.transform.position);
        Do(string.Format(CultureInfo.InvariantCulture, "tap {0} {1}", p.x, p.y));
    }

    public static GameObject Find(string name) => GameObject.Find(name);
    public static string Text(string name) => ((TextMesh)Find(name).GetComponent(typeof(TextMesh))).text;
    public static Vector3 At(string name) => Find(name).transform.position;
    public static Vector3 CameraAt => Camera.main.transform.position;
    public static GameManager Manager => (GameManager)Find("Manager").GetComponent(typeof(GameManager));

    // From the splash, through the menu's play button and the loading screen, into a round.
    public void StartRound() => Do("wait 5", "tap Text Play Anim", "wait 4");

    // Plays as a person would: every tenth of a second, taps the pieces in view that match the
    // rule on screen (and the star, then its banner, when asked), until the round ends, the time
    // is up or the condition holds.
    public void Play(float seconds, bool takeStars = false, Func<bool> until = null)
    {
        for (float t = 0; t < seconds && Player.SceneName == "main" && Manager.pauseAllowed && !(until?.Invoke() ?? false); t += 0.1f)
        {
            var pieces = Player.Live().Where(o => o.tag == "piece" && Player.InView(o)).ToList();
            foreach (var piece in pieces.Where(Matches).ToList())
            {
                var at = piece.transform.position;
                bool alone = pieces.All(p => p == piece || Math.Abs(p.transform.position.x - at.x) > 22 || Math.Abs(p.transform.position.y - at.y) > 22);
                if (alone && !((Movement)piece.GetComponent(typeof(Movement))).dummy && at.y < 150) Tap(piece);
            }
            var star = Find("Star");
            if (takeStars && StarInView)
                Do("tap Star", "wait 0.1", "tap Tutorial Button");
            Do("wait 0.1");
        }
    }

    // Whether a piece's colour and shape are the words of the rule on screen.
    public static bool Matches(GameObject piece) =>
        Text("Rule").Split(new[] { ' ', '\n' }, StringSplitOptions.RemoveEmptyEntries).All(piece.name.Contains);

    public bool StarInView => Find("Star") is GameObject star && Player.InView(star) && !((Star)star.GetComponent(typeof(Star))).dummy;

    public void Dispose()
    {
        Console.SetOut(console);
        Assert.True(Player.Faults == 0 && !Output.Contains("Exception"), Output);
    }
}
