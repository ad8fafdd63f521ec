/*
 * Uses a UI bar's horizontal scale as drift progress and turns full bars into the shared
 * multiplier Controller_Times.times, capped at 5. While drifting without a crash the bar fills at
 * 0.2 per second; otherwise it drains at 0.4 per second.
 */
using UnityEngine;
using UnityEngine.UI;

public class Controller_Drift_Bar : MonoBehaviour {

	void Update () {
		if (Controller_Drift.is_drifting == true && Player.crashed == false) {
			GetComponent<RectTransform> ().localScale = new Vector3 (GetComponent<RectTransform> ().localScale.x + 0.2f * Time.deltaTime, 
				GetComponent<RectTransform> ().localScale.y, 
				GetComponent<RectTransform> ().localScale.z);
		} else {
			GetComponent<RectTransform> ().localScale = new Vector3 (GetComponent<RectTransform> ().localScale.x - 0.4f * Time.deltaTime, 
				GetComponent<RectTransform> ().localScale.y, 
				GetComponent<RectTransform> ().localScale.z);
		}

		// A crash empties the bar at once, overriding this frame's fill.
		if (Player.crashed == true) {
			GetComponent<RectTransform> ().localScale = new Vector3 (0, 
				GetComponent<RectTransform> ().localScale.y, 
			GetComponent<RectTransform> ().localScale.z);
		}

		// A full bar below 5 raises times and restarts at 0.2, so each later step takes 4 seconds
		// of drifting; at 5 the bar is held at 1.
		if (GetComponent<RectTransform> ().localScale.x >= 1) {
			if (Controller_Times.times < 5) {
				print ("Increase_Times");
				Controller_Times.times++;
				GetComponent<RectTransform> ().localScale = new Vector3 (0.2f,
					GetComponent<RectTransform> ().localScale.y,
					GetComponent<RectTransform> ().localScale.z);
			}

			if (Controller_Times.times >= 5) {
				GetComponent<RectTransform> ().localScale = new Vector3 (1f,
					GetComponent<RectTransform> ().localScale.y,
					GetComponent<RectTransform> ().localScale.z);
			}
		}

		// An empty bar at 5 drops times to 4 and refills to 1, allowing 2.5 seconds of drain.
		// Below 5, times falls straight back to 1.
		if (GetComponent<RectTransform> ().localScale.x <= 0) {
			if (Controller_Times.times == 5) {
				Controller_Times.times--;
				GetComponent<RectTransform> ().localScale = new Vector3 (1f,
					GetComponent<RectTransform> ().localScale.y,
					GetComponent<RectTransform> ().localScale.z);
			}

			else if (Controller_Times.times <= 4) {
				Controller_Times.times = 1;
				GetComponent<RectTransform> ().localScale = new Vector3 (0f,
					GetComponent<RectTransform> ().localScale.y,
					GetComponent<RectTransform> ().localScale.z);
			}
		}
	}
}
