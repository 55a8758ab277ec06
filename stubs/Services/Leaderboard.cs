// Stand-in for the game service's leaderboard plug-in on the "Leaderboard" object: keeps no
// board, prints each score it is sent.
using UnityEngine;

public class Leaderboard : MonoBehaviour
{
    public void sendScore(int score) => print("Leaderboard: sendScore " + score);
}
