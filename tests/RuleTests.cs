/*
 * Calls GameManager and Creator methods directly during a live round to test the scoring rule,
 * level thresholds, timed powers, extra life, a cumulative challenge and shape unlocks. Rule X
 * holds a colour and rule Y a shape, each 1 to 3, with 0 meaning that part is not in the rule.
 * Some tests still drive play through Session where the behaviour needs falling pieces.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;
using static Session;

// The rules the round rests on, through the scripts as the start joins them.
public class RuleTests
{
    /// <summary>
    /// A rule part of 0 places no requirement, so 1 is passed in its place: a colour-only rule (2,
    /// 0) gives checkHit(2, 1).
    /// </summary>
    private static int Matching(int rule) => rule == 0 ? 1 : rule;
    private static Creator Creator => (Creator)Find("Creator").GetComponent(typeof(Creator));
    /// <summary>
    /// Unlike the other files' helper this has no null check, so a missing texture throws.
    /// </summary>
    private static string Texture(string name) => Find(name).renderer.material.mainTexture.name;

    [Fact]
    public void LevelsRiseAtThreeSixTenFifteenTwentyOneThirtyAndFortyHitsAndNightFallsAtTen()
    {
        using var s = new Session(seed: 5);
        s.StartRound();
        var risen = new List<int>();
        for (int hit = 1; hit <= 40; hit++)
        {
            float level = Manager.getLevel();
            Assert.True(Manager.checkHit(Matching(Manager.getRuleX()), Matching(Manager.getRuleY())));
            // Records the hit number on which the level went up.
            if (Manager.getLevel() > level) risen.Add(hit);
        }
        // Seven rises over 40 hits leave the round at level 8.
        Assert.Equal(new[] { 3, 6, 10, 15, 21, 30, 40 }, risen);
        // At level 8 Background 2 sits at z 1500.
        Assert.Equal((8, "8", 1500f), (Creator.level, Text("leveltxt"), At("Background 2").z));
        // Keeps hitting, up to 100 times, until level 10, where Background 2 moves to z 600.
        for (int hit = 0; hit < 100 && Manager.getLevel() < 10; hit++)
            Manager.checkHit(Matching(Manager.getRuleX()), Matching(Manager.getRuleY()));
        Assert.Equal(600, At("Background 2").z);
    }

    [Fact]
    public void AColourRuleIgnoresShapeAndACompoundRuleNeedsBoth()
    {
        using var s = new Session(seed: 5);
        s.StartRound();
        int colour = Manager.getRuleX();
        Assert.Equal(0, Manager.getRuleY());
        // colour % 3 + 1 always gives a different colour (1 to 2, 2 to 3, 3 to 1), so the last
        // check must fail.
        Assert.True(Manager.checkPiece(colour, 1) && Manager.checkPiece(colour, 3) && !Manager.checkPiece(colour % 3 + 1, 1));
        // Hits until both parts are set, giving a compound rule.
        for (int hit = 0; hit < 200 && (Manager.getRuleX() == 0 || Manager.getRuleY() == 0); hit++)
            Manager.checkHit(Matching(Manager.getRuleX()), Matching(Manager.getRuleY()));
        int x = Manager.getRuleX(), y = Manager.getRuleY(), score = Manager.getScore();
        Assert.False(Manager.checkHit(x, y % 3 + 1) || Manager.checkHit(x % 3 + 1, y));
        // Neither half-matching hit changes the score.
        Assert.Equal(score, Manager.getScore());
        Assert.True(Manager.checkHit(x, y));
    }

    [Fact]
    public void AWrongTapEndsTheRound()
    {
        using var s = new Session(seed: 3);
        s.StartRound();
        // A piece in view, not matching the rule and below y 150.
        GameObject Wrong() => s.Player.Live().FirstOrDefault(o => o.tag == "piece" && s.Player.InView(o) && !Matches(o) && o.transform.position.y < 150);
        s.Play(30, until: () => Wrong() != null);
        s.Tap(Wrong());
        Assert.False(Manager.pauseAllowed);
        Assert.Equal(1, PlayerPrefs.GetInt("GamesPlayed"));
    }

    [Fact]
    public void AnExtraLifeSavesOneMissedPiece()
    {
        using var s = new Session(seed: 3);
        s.StartRound();
        Manager.extraLife();
        Assert.Equal(0, At("ExtraLifeBars").z);
        for (int i = 0; i < 200 && Manager.hasExtraLife; i++) s.Do("wait 0.1");
        // Once the extra life is used by a missed piece, its bars move to z -200 and the round
        // goes on.
        Assert.Equal((-200f, true), (At("ExtraLifeBars").z, Manager.pauseAllowed));
        s.Do("wait 15");
        // Without the extra life the next miss ends the round.
        Assert.False(Manager.pauseAllowed);
    }

    [Fact]
    public void EachTimedPowerEndsAfterTenSeconds()
    {
        using var s = new Session(seed: 3);
        s.StartRound();
        var music = (AudioSource)Find("GameMusic").GetComponent(typeof(AudioSource));
        (Action start, string texture, Func<bool> on)[] powers =
        {
            (Manager.startDoubleScore, "background double", () => !Creator.isStarAllowed),
            (Manager.invertSpawn, "background reverse", Manager.isInverted),
            (Manager.slowTime, "background slow", () => music.pitch == 0.5f),
            (Manager.setOneRule, "background same rule", () => Creator.specialRule),
        };
        // All four powers run one after another in the same round.
        foreach (var (start, texture, on) in powers)
        {
            start();
            float started = Time.time;
            // At 9.8 s each power must still be on, and by 10.2 s it must be off with the plain
            // background and stars allowed again.
            s.Play(20, until: () => Time.time >= started + 9.8f);
            Assert.True(Texture("Background") == texture && on(), texture);
            s.Play(20, until: () => Time.time >= started + 10.2f);
            Assert.True(Texture("Background") == "background" && !on() && Creator.isStarAllowed, texture);
        }
        // The round survives all four powers.
        Assert.True(Manager.pauseAllowed);
    }

    [Fact]
    public void AReverseSendsThePiecesOnScreenUpAlsoInASlowLeftFromThePauseMenu()
    {
        using var s = new Session(seed: 3);
        void ReverseSendsTwoPiecesUp()
        {
            // Pieces within 100 of y 0, leaving out dummy ones.
            List<GameObject> OnScreen() => s.Player.Live().Where(o => o.tag == "piece" && Math.Abs(o.transform.position.y) < 100 && !((Movement)o.GetComponent(typeof(Movement))).dummy).ToList();
            s.Play(20, until: () => OnScreen().Count == 2);
            var pieces = OnScreen();
            var before = pieces.Select(p => p.transform.position.y).ToList();
            Assert.Equal(2, pieces.Count);
            Manager.invertSpawn();
            s.Do("wait 0.2");
            // Both pieces are still alive and higher than before the reverse.
            Assert.All(pieces.Zip(before), t => Assert.True(s.Player.Live().Contains(t.First) && t.First.transform.position.y > t.Second));
        }
        s.StartRound();
        ReverseSendsTwoPiecesUp();
        s.Do("tap Pause Button", "wait 1", "tap Go Menu Button", "wait 4", "tap Text Play Anim", "wait 4");
        // A slow power is started, then left mid-effect through the pause menu; the next round's
        // reverse must still send pieces up.
        Manager.slowTime();
        s.Do("wait 1", "tap Pause Button", "wait 1", "tap Go Menu Button", "wait 4", "tap Text Play Anim", "wait 4");
        ReverseSendsTwoPiecesUp();
    }

    [Fact]
    public void ACumulativeChallengeKeepsItsCountAcrossGames()
    {
        using var s = new Session(seed: 3);
        PlayerPrefs.SetInt("Missions", 1);
        // Selects the red-destroying challenge before the round.
        PlayerPrefs.SetInt("currentMission", 3);
        s.StartRound();
        s.Play(20);
        int first = Manager.redCount;
        s.Do("wait 15");
        Assert.True(first > 0);
        // After the first game the count is saved and the label shows what is left, e.g. 7 reds
        // gives DESTROY 43 RED.
        Assert.Equal((first, "DESTROY " + (50 - first) + " RED"), (PlayerPrefs.GetInt("m3Count"), Text("challengetxt")));
        s.Do("wait 3", "tap Game Over Play Again", "wait 4");
        s.Play(20);
        int second = Manager.redCount;
        s.Do("wait 15");
        // The second game's reds add to the saved count rather than replacing it.
        Assert.Equal(first + second, PlayerPrefs.GetInt("m3Count"));
    }

    [Fact]
    public void YellowAndTrianglesUnlockOnTheLevelWhoseNewSlotFirstHoldsThem()
    {
        using var s = new Session(seed: 3);
        s.StartRound();
        var creator = Creator;
        for (int draw = 0; draw < 40; draw++)
        {
            creator.setShapes();
            var slots = new[] { creator.obj1, creator.obj2, creator.obj3, creator.obj4, creator.obj5, creator.obj6, creator.obj7, creator.obj8, creator.obj9 };
            // Level L spawns from slots 1 to L + 1, so slot i + 1 first spawns on level i.
            Assert.Equal(creator.yellowUnlockedOn, Array.FindIndex(slots, t => t.name.StartsWith("Yellow")));
            // FindIndex returns -1 when no slot holds the piece, so the unlock level must then be
            // -1 as well.
            Assert.Equal(creator.triangleUnlockedOn, Array.FindIndex(slots, t => t.name.EndsWith("Triangle")));
        }
    }
}
