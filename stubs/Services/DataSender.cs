// Stand-in for the analytics plug-in on the "DataSender" object: sends nothing, prints each
// event the scripts report, with its value.
using UnityEngine;

public class DataSender : MonoBehaviour
{
    private static void Send(string name, int? value) => print("DataSender: " + name + (value.HasValue ? " " + value : ""));

    public void AverageScore(int value) => Send("AverageScore", value);
    public void BestScore(int value) => Send("BestScore", value);
    public void FirstScore(int value) => Send("FirstScore", value);
    public void MaxLevel(int value) => Send("MaxLevel", value);
    public void challenges() => Send("challenges", null);
    public void gamesPlayed(int value) => Send("gamesPlayed", value);
    public void later() => Send("later", null);
    public void mDestroy100() => Send("mDestroy100", null);
    public void mDestroy25Master() => Send("mDestroy25Master", null);
    public void mDestroy25Reverse() => Send("mDestroy25Reverse", null);
    public void mDestroy25Slow() => Send("mDestroy25Slow", null);
    public void mDestroy500() => Send("mDestroy500", null);
    public void mDestroy50Blue() => Send("mDestroy50Blue", null);
    public void mDestroy50Circles() => Send("mDestroy50Circles", null);
    public void mDestroy50Red() => Send("mDestroy50Red", null);
    public void mDestroy50Squares() => Send("mDestroy50Squares", null);
    public void mDestroy50Triangles() => Send("mDestroy50Triangles", null);
    public void mDestroy50Yellow() => Send("mDestroy50Yellow", null);
    public void mDoublePoints() => Send("mDoublePoints", null);
    public void mExtraLife() => Send("mExtraLife", null);
    public void mGet3Stars() => Send("mGet3Stars", null);
    public void mGet5Stars() => Send("mGet5Stars", null);
    public void mGetExtraLife3() => Send("mGetExtraLife3", null);
    public void mGetMaster() => Send("mGetMaster", null);
    public void mGetNoStar() => Send("mGetNoStar", null);
    public void mGetReverse() => Send("mGetReverse", null);
    public void mGetReverse2() => Send("mGetReverse2", null);
    public void mGetSlow() => Send("mGetSlow", null);
    public void mPlay10Games() => Send("mPlay10Games", null);
    public void mPlay5Games() => Send("mPlay5Games", null);
    public void mReachLevel10() => Send("mReachLevel10", null);
    public void mReachLevel5() => Send("mReachLevel5", null);
    public void mReachLevel7() => Send("mReachLevel7", null);
    public void mReachLevel8() => Send("mReachLevel8", null);
    public void mReachLevel9() => Send("mReachLevel9", null);
    public void mScore10() => Send("mScore10", null);
    public void mScore100() => Send("mScore100", null);
    public void mScore30() => Send("mScore30", null);
    public void mScore50() => Send("mScore50", null);
    public void mScore60() => Send("mScore60", null);
    public void mScore75() => Send("mScore75", null);
    public void mStar() => Send("mStar", null);
    public void options() => Send("options", null);
    public void rate() => Send("rate", null);
    public void soundoff() => Send("soundoff", null);
    public void stats() => Send("stats", null);
    public void twitter() => Send("twitter", null);
}
