// Stand-in for the leaderboard service's component on the object named "GPGS" (not its code): it
// writes that it showed the leaderboard.
using UnityEngine;

public class GPGS_Leaderboard : MonoBehaviour
{
	public void ShowLeaderBoard () { print ("leaderboard shown"); }
}
