/*
 * Each test opens a disposable Session and sets PlayerPrefs before any step, so the scripts start
 * from that stored challenge state. It then drives them by text commands and checks the resulting
 * texts, prefs and an object's local z.
 */
using UnityEngine;
using Xunit;
using static Session;

// The three slips that gave wrong challenge texts and flags, through the scripts as the start
// joins them.
public class ChallengeSlipTests
{
    [Theory]
    [InlineData(35, "SCORE 100")]
    [InlineData(18, "DESTROY 25 \n IN MASTER")]
    public void LoadingScreenNamesTheActiveChallenge(int mission, string text)
    {
        // Each row stores only currentMission (35 or 18) before the first step, so the text read
        // from textLoadingChallenge after the Play tap comes from that stored mission.
        using var s = new Session();
        PlayerPrefs.SetInt("currentMission", mission);
        s.Do("wait 5", "tap Text Play Anim", "wait 1");
        Assert.Equal(text, Text("textLoadingChallenge"));
    }

    [Fact]
    public void CompletingChallenge34RevealsTheLastOnRestartAndShowsItDoneOnTheChallengesScreen()
    {
        using var s = new Session(seed: 3);
        PlayerPrefs.SetInt("Missions", 1);
        PlayerPrefs.SetInt("currentMission", 34);
        s.StartRound();
        // Three extraLife calls and 30 seconds of play must leave currentMission at 35, one past
        // the 34 stored, and mExtraLife3 at 1.
        for (int i = 0; i < 3; i++) Manager.extraLife();
        s.Do("wait 30");
        Assert.Equal((35, 1), (PlayerPrefs.GetInt("currentMission"), PlayerPrefs.GetInt("mExtraLife3")));
        s.Do("tap Game Over Play Again", "wait 2");
        Assert.Equal(("SCORE 100", -55f), (Text("challengetxt"), At("Faixa Missions").y));
        s.Do("wait 3", "tap Pause Button", "wait 1", "tap Go Menu Button", "wait 4", "tap Options Button", "wait 1", "tap Achievements Button", "wait 1");
        // The challenges screen is checked through ExtraLife3Color's local z being -1 and
        // textExtraLife3 no longer being found.
        Assert.Equal(-1, Find("ExtraLife3Color").transform.localPosition.z);
        Assert.Null(Find("textExtraLife3"));
    }
}
