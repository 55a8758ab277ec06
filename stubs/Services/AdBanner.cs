// Stand-in for the ad network's banner plug-in on the "AdBanner" object: shows no ad, prints
// what it was asked.
using UnityEngine;

public class AdBanner : MonoBehaviour
{
    public void showBanner() => print("AdBanner: showBanner");
    public void dismissBanner() => print("AdBanner: dismissBanner");
}
