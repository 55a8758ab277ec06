// Stand-in for the ad network's full-screen ad plug-in on the "AdFull" object: shows no ad,
// prints what it was asked.
using UnityEngine;

public class AdFull : MonoBehaviour
{
    public void cacheFullAd() => print("AdFull: cacheFullAd");
    public void showFullAd() => print("AdFull: showFullAd");
}
