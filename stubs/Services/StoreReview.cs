// Stand-in for the app store's review page, opened by the "Rate" message on the "Rate" object:
// opens nothing, prints that it was asked.
using UnityEngine;

public class StoreReview : MonoBehaviour
{
    public void Rate() => print("StoreReview: Rate");
}
