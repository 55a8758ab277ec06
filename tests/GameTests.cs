/*
 * Plays whole rounds through Session, which starts the program headless, types tap, wait and key
 * commands, and exposes the scene lookups (Find, Text, At, Manager) that the static using brings
 * in. Each test opens its own Session, mostly with seed 3 so the pieces come in a repeatable
 * order, and disposing it fails the test if a script threw. Assertions read back scene positions,
 * PlayerPrefs and the captured console output, where ad, leaderboard, store and data-sending calls
 * show up as lines. Tests about persistence close one Session and open another on the same
 * PrefsFile.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;
using static Session;

// Jobs 8 to 15: a round played from the menu to game over and back, from the start.
public class GameTests
{
    /// <summary>
    /// The null-conditional makes this return null, not throw, when the material has no main
    /// texture.
    /// </summary>
    private static string Texture(string name) => Find(name).renderer.material.mainTexture?.name;
    /// <summary>
    /// Casts the named object's AudioSource component; the object must exist or Find's null is
    /// dereferenced.
    /// </summary>
    private static AudioSource Audio(string name) => (AudioSource)Find(name).GetComponent(typeof(AudioSource));

    [Fact]
    public void PlayShowsTheChallengeOverTheSpinnerThenTheGame()
    {
        using var s = new Session();
        // Five seconds covers the splash and menu load before the play label can be tapped; one
        // second later the loading scene is still up.
        s.Do("wait 5", "tap Text Play Anim", "wait 1");
        // One tuple equality checks the scene, the challenge text and the z of Quad 1 together.
        Assert.Equal(("loading", "GET A STAR", 550f), (s.Player.SceneName, Text("textLoadingChallenge"), At("Quad 1").z));
        var frames = new HashSet<string>();
        // Samples the spinner texture eight times a tenth of a second apart; the for loop's comma
        // expression runs the wait after each Add.
        for (int i = 0; i < 8; i++, s.Do("wait 0.1")) frames.Add(Texture("Spinner"));
        // Four distinct textures within 0.8 s shows the spinner is cycling frames, not standing on
        // one.
        Assert.Equal(4, frames.Count);
        s.Do("wait 2");
        Assert.Equal("main", s.Player.SceneName);
    }

    [Fact]
    public void MatchingTapsScoreAndRaiseTheLevelUntilAMatchingPieceFallsPast()
    {
        using var s = new Session(seed: 3);
        s.StartRound();
        Assert.Contains(Text("Rule"), new[] { "Red", "Blue" });
        Assert.Contains(s.Player.Live(), o => o.tag == "piece");
        // Plays up to 12 s, stopping early if the round ends.
        s.Play(12);
        // At least three hits are needed for level 2, matching the first threshold in RuleTests.
        Assert.True(Manager.getScore() >= 3 && Manager.getLevel() >= 2);
        Assert.Equal((Manager.getScore().ToString(), Manager.getLevel().ToString()), (Text("contador"), Text("leveltxt")));
        // Fifteen seconds with no taps lets a matching piece fall past; pauseAllowed turning false
        // marks game over, and GamesPlayed going from 0 to 1 shows the stats were saved.
        s.Do("wait 15");
        Assert.False(Manager.pauseAllowed);
        Assert.Equal(1, PlayerPrefs.GetInt("GamesPlayed"));
    }

    [Fact]
    public void AStarGivesThreePointsAndAPowerWhoseBannerStopsTimeUntilTapped()
    {
        using var s = new Session(seed: 3);
        s.StartRound();
        // takeStars is false here, so Play stops on seeing the star without tapping it.
        s.Play(60, until: () => s.StarInView);
        int score = Manager.getScore();
        s.Do("tap Star", "wait 1");
        // The star adds 3, time stops (timeScale 0) and the banner slides to x 0.
        Assert.Equal((score + 3, 0f, 0f), (Manager.getScore(), Time.timeScale, At("Faixa Tutorial").x));
        // Exactly one of the five power labels is brought forward to z -1, so one power is picked
        // per star.
        Assert.Single(new[] { "Slowtxt", "Reversetxt", "Doubletxt", "Sametxt", "Extralifetxt" }, t => Find(t).transform.localPosition.z == -1);
        var piece = s.Player.Live().First(o => o.tag == "piece").transform.position;
        s.Do("wait 1");
        // A piece that has not moved after a further second proves the pause covers the falling
        // pieces too.
        Assert.Equal(piece, s.Player.Live().First(o => o.tag == "piece").transform.position);
        s.Do("tap Tutorial Button", "wait 0.5");
        // The banner's button restores time and slides it back out to x 600; the star returns to y
        // 350.
        Assert.Equal((1f, 600f), (Time.timeScale, At("Faixa Tutorial").x));
        Assert.Equal(350, At("Star").y);
    }

    [Fact]
    public void PauseStopsTimeShowsBestAndChallengeAndResumeOrEscapeRestartsIt()
    {
        using var s = new Session(seed: 3);
        // Best is written before the round so the pause menu has a known value to show.
        PlayerPrefs.SetInt("Best", 9);
        s.StartRound();
        s.Do("tap Pause Button", "wait 1");
        // Pausing zeroes timeScale, drops the menu to y 35, the missions strip to y -114, and
        // fills best score and challenge.
        Assert.Equal((0f, 35f, -114f, "9", "GET A STAR"), (Time.timeScale, At("Pause Menu").y, At("Faixa Missions").y, Text("bestscorepause"), Text("challengetxt")));
        Assert.Equal(0, At("Dark Backscreen").x);
        Assert.False(Audio("GameMusic").isPlaying);
        s.Do("tap Resume Button", "wait 1");
        // Resume reverses each of these: time back to 1, menu to y 320, strip to y -204, music
        // playing.
        Assert.Equal((1f, 320f, -204f, true), (Time.timeScale, At("Pause Menu").y, At("Faixa Missions").y, Audio("GameMusic").isPlaying));
        // Escape toggles the pause: the first press stops time, the second restarts it.
        s.Do("key escape", "wait 1");
        Assert.Equal(0, Time.timeScale);
        s.Do("key escape", "wait 1");
        Assert.Equal(1, Time.timeScale);
    }

    [Fact]
    public void GameMusicFadesInThePausedSoundButtonMutesAndGoMenuShowsTheFullAdOnTheWayToTheMenu()
    {
        using var s = new Session(seed: 3);
        s.StartRound();
        s.Play(5);
        // After 5 s of play the game music has faded in to at least 0.3 volume.
        Assert.True(Audio("GameMusic").isPlaying && Audio("GameMusic").volume >= 0.3f);
        s.Do("tap Pause Button", "wait 1", "tap Pause Sound Button", "wait 0.5");
        // The pause menu's sound button writes Sound 0, zeroes the volume and swaps the icon
        // texture.
        Assert.Equal((0, 0f, "sound off"), (PlayerPrefs.GetInt("Sound"), Audio("GameMusic").volume, Texture("Pause Sound Button")));
        s.Do("tap Go Menu Button", "wait 0.5");
        // Going to the menu passes through the loading scene and puts timeScale back to 1, which
        // the pause had set to 0.
        Assert.Equal(("loading", 1f), (s.Player.SceneName, Time.timeScale));
        Assert.Contains("AdFull: showFullAd", s.Output);
        s.Do("wait 3");
        Assert.Equal("menu", s.Player.SceneName);
        // The menu music stays silent because the Sound pref of 0 carries over.
        Assert.False(Audio("MusicMenu").isPlaying);
    }

    [Fact]
    public void GameOverSavesStatsMarksANewBestAndAnimatesThePanelIn()
    {
        using var s = new Session(seed: 3);
        s.StartRound();
        s.Play(15);
        // Score and level are captured before the round ends so the saved stats can be compared
        // with them.
        int score = Manager.getScore(), level = (int)Manager.getLevel();
        s.Do("wait 8");
        // On a first game the best, average and total all equal the one score, MaxLevel the level
        // reached, and NewBest is flagged.
        Assert.Equal((1, score, score, score, level, 1), (PlayerPrefs.GetInt("GamesPlayed"), PlayerPrefs.GetInt("Best"), PlayerPrefs.GetInt("AverageScore"),
            PlayerPrefs.GetInt("TotalScore"), PlayerPrefs.GetInt("MaxLevel"), PlayerPrefs.GetInt("NewBest")));
        // TotalDestroyed is the sum of the three shape counters.
        Assert.Equal(PlayerPrefs.GetInt("TotalDestroyed"), Manager.circleCount + Manager.squareCount + Manager.triangleCount);
        Assert.Contains("Leaderboard: sendScore " + score, s.Output);
        Assert.Contains("DataSender: BestScore " + score, s.Output);
        // A new best shows its label, moves the medal to z -20 and ducks the music to 0.05.
        Assert.Equal(("NEW BEST", -20f, 0.05f), (Text("Text New Best Score 1"), Find("scaleMedal").transform.localPosition.z, Audio("GameMusic").volume));
        s.Do("wait 3");
        // Three seconds later the game-over panel is in at y 20 with the play-again button at
        // local x 0.
        Assert.Equal((20f, 0f, score.ToString()), (At("GameOver").y, Find("Game Over Play Again").transform.localPosition.x, Text("currentscoretxt")));
        Assert.True(Audio("SoundBest").isPlaying);
    }

    [Fact]
    public void ACompletedChallengeCelebratesIsSavedAndTheNextIsRevealedOnRestart()
    {
        using var s = new Session(seed: 3);
        s.StartRound();
        // With takeStars on, play stops once a star is taken, completing the GET A STAR challenge.
        s.Play(60, takeStars: true, until: () => Manager.starCount > 0);
        s.Do("wait 10");
        // currentMission advances to 2 and the star challenge's flag is saved.
        Assert.Equal((2, 1), (PlayerPrefs.GetInt("currentMission"), PlayerPrefs.GetInt("mGetStar")));
        Assert.Contains("DataSender: mStar", s.Output);
        s.Do("wait 5", "tap Game Over Play Again", "wait 1");
        // The restart first shows NEW CHALLENGE, then 1.5 s later names the next challenge.
        Assert.Equal("NEW CHALLENGE", Text("challengetxt"));
        s.Do("wait 1.5");
        Assert.Equal("SCORE 10", Text("challengetxt"));
        s.Do("wait 3");
        // The new round starts from a score of 0 and is pausable.
        Assert.Equal((0, true), (Manager.getScore(), Manager.pauseAllowed));
    }

    [Fact]
    public void AQuitDuringTheCelebrationStillMovesTheChainOn()
    {
        string prefs;
        using (var s = new Session(seed: 3))
        {
            prefs = s.PrefsFile;
            s.StartRound();
            s.Play(60, takeStars: true, until: () => Manager.starCount > 0);
            // Polls every 0.05 s, up to 20 s, only until mGetStar is saved, so the session ends
            // mid-celebration.
            for (int i = 0; i < 400 && PlayerPrefs.GetInt("mGetStar") == 0; i++) s.Do("wait 0.05");
            // The data-sending line has not been reached yet, yet the second session still sees
            // the next challenge.
            Assert.DoesNotContain("DataSender: mStar", s.Output);
        }
        using (var s = new Session(seed: 3, prefsFile: prefs))
        {
            s.Do("wait 5", "tap Text Play Anim", "wait 1");
            Assert.Equal("SCORE 10", Text("textLoadingChallenge"));
        }
    }

    [Fact]
    public void EveryNinthGameOverAsksForAReviewAndRateOpensTheStore()
    {
        string prefs;
        using (var s = new Session(seed: 3))
        {
            prefs = s.PrefsFile;
            // ReviewCount 8 makes this game over the ninth; the prompt shows and the counter
            // resets to 0.
            PlayerPrefs.SetInt("ReviewCount", 8);
            s.StartRound();
            // Twenty seconds with no taps is enough for the round to end.
            s.Do("wait 20");
            Assert.Equal((0f, 0), (At("Rate").y, PlayerPrefs.GetInt("ReviewCount")));
            s.Do("tap Rate Button", "wait 0.5");
            Assert.Contains("StoreReview: Rate", s.Output);
            // Rate hides the prompt at y 800 and records AppReviewed 1.
            Assert.Equal((800f, 1), (At("Rate").y, PlayerPrefs.GetInt("AppReviewed")));
        }
        // Once reviewed, the prompt stays away after a restart.
        using (var s = new Session(seed: 3, prefsFile: prefs))
        {
            PlayerPrefs.SetInt("ReviewCount", 8);
            s.StartRound();
            s.Do("wait 20");
            // With AppReviewed set the counter reaches 9 without resetting and the prompt stays
            // off-screen.
            Assert.Equal((800f, 9), (At("Rate").y, PlayerPrefs.GetInt("ReviewCount")));
        }
    }

    [Fact]
    public void LaterHidesTheReviewPromptWithoutMarkingTheAppReviewed()
    {
        using var s = new Session(seed: 3);
        PlayerPrefs.SetInt("ReviewCount", 8);
        s.StartRound();
        s.Do("wait 20", "tap Later Button", "wait 0.5");
        // Later hides the prompt at y 815, a different spot from Rate's 800, and leaves
        // AppReviewed at 0.
        Assert.Equal((815f, 0), (At("Rate").y, PlayerPrefs.GetInt("AppReviewed")));
        Assert.DoesNotContain("StoreReview", s.Output);
    }

    [Fact]
    public void AdsFollowTheFirstRunRuleAndAlternateUntilAPaidPurchaseRemovesThem()
    {
        using var s = new Session(seed: 3);
        s.Do("wait 5");
        // With no games played the menu shows no banner.
        Assert.DoesNotContain("AdBanner", s.Output);
        s.Do("tap Text Play Anim", "wait 4");
        Assert.Equal(new[] { "AdBanner: showBanner", "AdFull: cacheFullAd", "AdBanner: dismissBanner" }, AdLines(s));
        // Raising GamesPlayed mid-round makes the next trip to the menu show the full ad.
        PlayerPrefs.SetInt("GamesPlayed", 21);
        s.Do("tap Pause Button", "wait 1", "tap Go Menu Button");
        Assert.Equal("AdFull: showFullAd", AdLines(s)[3]);
        try
        {
            // The paid answer is a shared static, so finally restores it even if a command throws,
            // keeping later tests on the unpaid answer.
            NoAds.answerPaid(true);
            // Four seconds reaches the menu, where the remove-ads offer shows because GamesPlayed
            // is over twenty.
            s.Do("wait 4", "tap removeText", "wait 0.5");
        }
        finally
        {
            NoAds.answerPaid(false);
        }
        Assert.Equal(1, PlayerPrefs.GetInt("NoAds"));
        int before = AdLines(s).Length;
        s.Do("tap Text Play Anim", "wait 4", "tap Pause Button", "wait 1", "tap Go Menu Button", "wait 4");
        // After the purchase a full round trip adds no ad lines at all.
        Assert.Equal(before, AdLines(s).Length);
    }

    /// <summary>
    /// Splits the output into trimmed lines and keeps those starting with Ad, which covers both
    /// AdBanner and AdFull calls.
    /// </summary>
    private static string[] AdLines(Session s) => s.Output.Split('\n').Select(l => l.Trim()).Where(l => l.StartsWith("Ad")).ToArray();
}
