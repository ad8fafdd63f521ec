/*
 * Pause button for gameplay that also answers the Escape key.
 */
using UnityEngine;

[System.Serializable]
public class Canvas_Pause_GamePlay : MonoBehaviour {

	public GameObject pause;

	public virtual void Pause () {
		// The guard stops repeated presses from stacking more than one pause canvas.
		if(!Controller.paused){
		GameObject.Find("Audio_Controller").SendMessage("Audio_Click",SendMessageOptions.DontRequireReceiver);
		// A timeScale of 0 stops physics and any movement driven by deltaTime until the pause
		// canvas sets it back.
		Time.timeScale = 0;
		Controller.paused = true;
		Controller.can_play = false;
		Instantiate(pause);
		}
	}

	public virtual void Update () {
		if (Input.GetKeyDown (KeyCode.Escape)) {
			Pause();
		}
	}
}
