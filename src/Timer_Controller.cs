using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The level's countdown. Starting it starts play; at 0 the level restarts.
/// </summary>
public class Timer_Controller : MonoBehaviour {

	[System.NonSerialized]
	public static float time;
	public float start_time = 60;

	void Start () {
		time = start_time;
		Controller.can_play = true;
	}

	void Update () {
		if (Controller.can_play == true) {
			time -= Time.deltaTime;
			if (time <= 0) {
				time = 0;
				Controller.can_play = false;
				Application.LoadLevel (Application.loadedLevel);
			}
		}

		// The arrow points at the time checkpoint while there is one.
		if (GameObject.Find ("CheckPoint_Time"))
			Arrow.target = GameObject.Find ("CheckPoint_Time").transform;

		GetComponent<Text>().text = time.ToString ("f0");
	}
}
