using UnityEngine;

/// <summary>
/// The Player drifts while it moves faster than drift_speed at more than drift_angle degrees to its
/// heading. A finished drift adds drift times the multiplier to the total; a crash loses it.
/// </summary>
public class Controller_Drift : MonoBehaviour {

	[System.NonSerialized]
	public static bool is_drifting;
	[System.NonSerialized]
	public static float drift;

	public float drift_speed = 5;
	public float drift_angle = 15;
	public GameObject score_table;
	public GameObject player;

	void Start () {
		is_drifting = false;
		drift = 0;
		player = GameObject.Find ("Player");
	}

	void Update () {
		if (Controller.can_play == true) {
			Vector3 velocity = player.GetComponent<Rigidbody> ().velocity;
			if (Player.crashed == true) {
				is_drifting = false;
				drift = 0;
			} else if (velocity.magnitude > drift_speed && Vector3.Angle (player.transform.forward, velocity) > drift_angle) {
				is_drifting = true;
				drift += velocity.magnitude * Time.deltaTime;
			} else if (is_drifting == true) {
				is_drifting = false;
				Controller_Drift_Total.drift_total += (int)(drift * Controller_Times.times);
				drift = 0;
			}

			// Reaching the target completes the level.
			if (Controller_Drift_Total.drift_total >= Controller_Minimum_Drift.minimum_drift) {
				Controller.can_play = false;
				Controller.level++;
				PlayerPrefs.SetInt ("level", Controller.level);
				Instantiate (score_table);
			}
		}
	}
}
