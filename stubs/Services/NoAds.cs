// Stand-in for the store's billing plug-in on the "NoAds" object: the purchase that removes ads.
// The store answers unpaid, so "NoAds" stays 0; only a test's own call to answerPaid makes it
// answer paid, and a paid answer saves "NoAds" as 1, as the purchase does.
using UnityEngine;

public class NoAds : MonoBehaviour
{
    private static bool paid;

    internal static void answerPaid(bool answer) => paid = answer;

    public void buy()
    {
        print("NoAds: buy asked, the store answers " + (paid ? "paid" : "unpaid"));
        if (paid) PlayerPrefs.SetInt("NoAds", 1);
    }
}
