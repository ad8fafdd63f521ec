/*
 * Spawns checkpoint_time_set at this position on start, only while Timer_Controller.time is below
 * 30.
 */
using UnityEngine;

public class CheckPoint_Time_Creator : MonoBehaviour {
	
	public	GameObject		checkpoint_time_set;
	
	void Start () {
		if (Timer_Controller.time < 30) {
		GameObject Time_Sets;
		Time_Sets = Instantiate (checkpoint_time_set);
		Time_Sets.transform.position = transform.position;
		}
	}
}
