/*
 * Checks the splash and menu scenes through Session: the splash fade, the saved stats, the camera
 * slide for each screen and Escape, the sound toggle, the challenges list, the thanks roll, the
 * remove-ads offer, first-boot defaults and camera fitting. Most tests wait five seconds so the
 * splash hands over to the menu before tapping. Tests that need a restart keep the PrefsFile path
 * and open a second Session on it.
 */
using System.Linq;
using UnityEngine;
using Xunit;
using static Session;

// Jobs 1 to 7, 16 and 17: the splash and the menu, from the start.
public class MenuTests
{
    /// <summary>
    /// Reads the alpha of the material colour, used to follow fades.
    /// </summary>
    private static float Alpha(string name) => Find(name).renderer.material.color.a;
    private static string Texture(string name) => Find(name).renderer.material.mainTexture?.name;
    private static AudioSource Audio(string name) => (AudioSource)Find(name).GetComponent(typeof(AudioSource));

    [Fact]
    public void SplashFadesTheWallOutAndInThenLoadsTheMenu()
    {
        using var s = new Session();
        s.Do("wait 2.1");
        // The third argument compares to two decimal places, so the fade needs only to be near 0.
        Assert.Equal(0, Alpha("Wall"), 2);
        s.Do("wait 2");
        Assert.Equal(1, Alpha("Wall"), 2);
        // Fully faded back in, the splash is still on the preloader scene for another half second.
        Assert.Equal("preloader", s.Player.SceneName);
        s.Do("wait 0.5");
        Assert.Equal("menu", s.Player.SceneName);
    }

    [Fact]
    public void MenuShowsTheSavedStats()
    {
        using var s = new Session();
        string[] keys = { "Best", "AverageScore", "GamesPlayed", "TotalDestroyed", "CirclesDestroyed", "SquaresDestroyed", "TrianglesDestroyed", "RedDestroyed", "BlueDestroyed", "YellowDestroyed", "StarsDestroyed", "currentMission", "MaxLevel" };
        // Each key gets 40 plus its index, so Best is 40 and MaxLevel 52, making every stat row
        // traceable.
        for (int i = 0; i < keys.Length; i++) PlayerPrefs.SetInt(keys[i], 40 + i);
        s.Do("wait 5");
        Assert.Equal("40", Text("Text Number Score"));
        s.Do("tap Stats Button", "wait 1");
        // The stats screen is below the main one, with the camera at y -328.
        Assert.Equal(new Vector3(0, -328, -100), CameraAt);
        string[] rows = { "best", "average", "games", "destroyed", "circle", "square", "triangle", "red", "blue", "yellow", "star", "challenges", "maxlevel" };
        // The challenges row reads 50, not 51: it shows currentMission (index 11, 51) minus one.
        Assert.Equal(new[] { "40", "41", "42", "43", "44", "45", "46", "47", "48", "49", "50", "50", "52" }, rows.Select(r => Text("stats" + r + "txt")));
    }

    [Fact]
    public void TapsSlideTheCameraBetweenScreensAndEscapeGoesBackThenQuits()
    {
        using var s = new Session();
        s.Do("wait 5");
        (string button, float x, float y)[] route =
        {
            ("Options Button", 200, 0), ("Achievements Button", 400, 0), ("Back2 Button", 200, 0), ("Facebook Button", 200, -328),
            ("Twitter Button", 200, -328), ("Back Social Button", 200, 0), ("Back Main Button", 0, 0), ("Stats Button", 0, -328), ("Thanks Button", 0, -660),
        };
        // Each tap is followed by a second for the camera slide; Facebook and Twitter leave it on
        // the social screen at (200, -328).
        foreach (var (button, x, y) in route)
        {
            s.Do("tap " + button, "wait 1");
            Assert.Equal((x, y), (CameraAt.x, CameraAt.y));
        }
        // The Twitter tap is logged as an OpenURL line.
        Assert.Contains("OpenURL https://twitter.com/velvovik", s.Output);
        // Escape steps back one screen: thanks to stats, then stats to main.
        s.Do("key escape", "wait 1");
        Assert.Equal((0f, -328f), (CameraAt.x, CameraAt.y));
        s.Do("key escape", "wait 1");
        Assert.Equal((0f, 0f), (CameraAt.x, CameraAt.y));
        // Escape on the main screen asks to quit.
        s.Do("tap Stats Button", "wait 1", "tap Back Stats Button", "wait 1", "key escape");
        Assert.True(s.Player.QuitRequested);
    }

    [Fact]
    public void SoundButtonFlipsTheSettingItsIconAndTheFadedInMusic()
    {
        using var s = new Session();
        // Ten seconds lets the menu music fade in to at least 0.3.
        s.Do("wait 10");
        Assert.True(Audio("MusicMenu").isPlaying && Audio("MusicMenu").volume >= 0.3f);
        Assert.Equal("sound on", Texture("Sound Button"));
        s.Do("tap Options Button", "wait 1", "tap Sound Button", "wait 1");
        // Turning sound off stops the music rather than only muting it, and saves Sound 0.
        Assert.Equal((0, "sound off", false), (PlayerPrefs.GetInt("Sound"), Texture("Sound Button"), Audio("MusicMenu").isPlaying));
        s.Do("tap Sound Button", "wait 1");
        Assert.Equal((1, "sound on", true), (PlayerPrefs.GetInt("Sound"), Texture("Sound Button"), Audio("MusicMenu").isPlaying));
    }

    [Fact]
    public void ChallengesScreenShowsDoneChallengesAndScrollsWithinItsLimits()
    {
        using var s = new Session();
        // Marks the Score 10 challenge done before the menu loads.
        PlayerPrefs.SetInt("mScore10", 1);
        s.Do("wait 5", "tap Options Button", "wait 1", "tap Achievements Button", "wait 1");
        // A done cell shows its colour at z -1, its black text at z -2 and a fully opaque icon.
        Assert.Equal((-1f, -2f, 1f), (Find("Score10Color").transform.localPosition.z, Find("textScore10Black").transform.localPosition.z, Alpha("Score10Icon")));
        // The plain label of the done challenge is gone while an undone one, Get a Star, remains.
        Assert.Null(Find("textScore10"));
        Assert.NotNull(Find("textGetaStar"));
        s.Do("swipe 200", "wait 1");
        Assert.InRange(At("Cells").y, 150, 923);
        // Once scrolled, the up arrow shows at z 192.
        Assert.Equal(192, Find("SetaUpCH").transform.localPosition.z);
        s.Do("swipe 3000", "wait 2");
        // A long swipe clamps the list at its limit of 923, and the down arrow moves to z 500.
        Assert.Equal(923, At("Cells").y);
        Assert.Equal(500, Find("SetaDownCH").transform.localPosition.z);
    }

    [Fact]
    public void ThanksNamesChangeEveryThreeSeconds()
    {
        using var s = new Session();
        s.Do("wait 5", "tap Stats Button", "wait 1", "tap Thanks Button", "wait 0.5");
        // Half a second, two seconds and five seconds after the tap show three successive names.
        Assert.Equal("Alex R. Sample", Text("namethanks1"));
        s.Do("wait 1.5");
        Assert.Equal("Casey Testman", Text("namethanks1"));
        s.Do("wait 3");
        Assert.Equal("Jordan Fictus", Text("namethanks1"));
    }

    [Fact]
    public void RemoveAdsOfferShowsOnceAfterTwentyGamesAndTheStoreAnswersUnpaid()
    {
        string prefs;
        using (var s = new Session())
        {
            prefs = s.PrefsFile;
            // Over twenty games played brings the offer in at y 0 with English texts.
            PlayerPrefs.SetInt("GamesPlayed", 21);
            s.Do("wait 5");
            Assert.Equal((0f, "REMOVE", "Hello"), (At("Remove Ads Banner").y, Text("removeText"), Text("helloText")));
            s.Do("tap removeText", "wait 0.5");
            // The store answers unpaid, so NoAds stays 0, but the banner still slides away to y
            // 800.
            Assert.Contains("NoAds: buy asked, the store answers unpaid", s.Output);
            Assert.Equal((800f, 0), (At("Remove Ads Banner").y, PlayerPrefs.GetInt("NoAds")));
        }
        using (var s = new Session(prefsFile: prefs))
        {
            s.Do("wait 5");
            // The offer does not come back after a restart.
            Assert.Equal(800, At("Remove Ads Banner").y);
        }
    }

    [Fact]
    public void RemoveAdsOfferSpeaksPortugueseAndLaterHidesIt()
    {
        // LANG picks the Portuguese texts.
        using var s = new Session(language: "pt_BR.UTF-8");
        PlayerPrefs.SetInt("GamesPlayed", 30);
        s.Do("wait 5");
        Assert.Equal(("Ola", "REMOVER", "DEPOIS"), (Text("helloText"), Text("removeText"), Text("laterText")));
        s.Do("tap laterText", "wait 0.5");
        Assert.Equal(800, At("Remove Ads Banner").y);
        // Later hides the offer without asking the store.
        Assert.DoesNotContain("NoAds", s.Output);
    }

    [Fact]
    public void FirstBootWritesDefaultsAndEveryPrefSurvivesARestart()
    {
        string prefs;
        using (var s = new Session())
        {
            prefs = s.PrefsFile;
            // A first boot writes FirstBoot 1, Sound 1, NoAds 0 and ReviewCount 0.
            Assert.Equal((1, 1, 0, 0), (PlayerPrefs.GetInt("FirstBoot"), PlayerPrefs.GetInt("Sound"), PlayerPrefs.GetInt("NoAds"), PlayerPrefs.GetInt("ReviewCount")));
            s.Do("wait 5", "tap Options Button", "wait 1", "tap Sound Button", "wait 0.5");
        }
        using (var s = new Session(prefsFile: prefs))
        {
            s.Do("wait 5");
            // The sound-off choice survives the restart, and the icon and music follow it.
            Assert.Equal((0, -1, "sound off", false), (PlayerPrefs.GetInt("Sound"), PlayerPrefs.GetInt("FirstTime"), Texture("Sound Button"), Audio("MusicMenu").isPlaying));
        }
    }

    [Fact]
    public void CameraFitsTheScreenAndPinsTheBarsAndHeader()
    {
        using var s = new Session();
        s.Do("wait 5");
        // The orthographic size is 160 both on the menu and in the round.
        Assert.Equal(160, Camera.main.orthographicSize);
        Vector2 Screen(string name) => Camera.main.WorldToScreenPoint(At(name));
        // Screen coordinates are rounded where float error could push a truncating cast one pixel
        // down.
        Assert.Equal((360, 1274), ((int)Screen("Top Bar").x, (int)System.Math.Round(Screen("Top Bar").y)));
        Assert.Equal((4, 640), ((int)System.Math.Round(Screen("Left Bar").x), (int)Screen("Left Bar").y));
        s.Do("tap Text Play Anim", "wait 4");
        Assert.Equal(160, Camera.main.orthographicSize);
        // In the round the header and lower bar are pinned to fixed screen positions.
        Assert.Equal((367, 1169), ((int)System.Math.Round(Screen("Header").x), (int)System.Math.Round(Screen("Header").y)));
        Assert.Equal(-38, (int)System.Math.Round(Screen("Lower Bar").y));
    }
}
