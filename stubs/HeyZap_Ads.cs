// Stand-in for the ad service's component on the object named "HeyZap" (not its code): it writes
// what it was asked to show.
using UnityEngine;

public class HeyZap_Ads : MonoBehaviour
{
	public void Banner_Show () { print ("ad: banner shown"); }

	public void Video_Show () { print ("ad: rewarded video shown"); }
}
