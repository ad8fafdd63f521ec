/*
 * Pause menu spawned over gameplay while time is frozen. Every button plays the click sound first,
 * and the buttons that leave the menu set Time.timeScale back to 1 and clear Controller.paused.
 */
using UnityEngine;

[System.Serializable]
public class Canvas_Pause : MonoBehaviour {

	public GameObject settings; 
	public GameObject main_menu; 
	public GameObject loading; 

	public GameObject player;

	// Use this for initialization
	public virtual void Start () {
		player = GameObject.Find("Player");
	}
	
	/// <summary>
	/// Restores time scale and play before the pause canvas is destroyed, otherwise the game stays
	/// frozen.
	/// </summary>
	public virtual void Play () {
		// DontRequireReceiver only covers a missing method; if no object is named
		// Audio_Controller, Find returns null and this call throws.
		GameObject.Find("Audio_Controller").SendMessage("Audio_Click",SendMessageOptions.DontRequireReceiver);
		Time.timeScale = 1;
		Controller.paused = false;
		Controller.can_play = true;
		Destroy(this.gameObject);
	}

	/// <summary>
	/// The loading prefab takes over from here, and this canvas is left in place.
	/// </summary>
	public virtual void Restart () {
		GameObject.Find("Audio_Controller").SendMessage("Audio_Click",SendMessageOptions.DontRequireReceiver);
		Time.timeScale = 1;
		Controller.paused = false;
		Instantiate(loading);

	}

	/// <summary>
	/// Settings opens on top of the pause menu, and time stays frozen.
	/// </summary>
	public virtual void Settings () {
		GameObject.Find("Audio_Controller").SendMessage("Audio_Click",SendMessageOptions.DontRequireReceiver);
		Instantiate(settings);
	}

	public virtual void MainMenu () {
		GameObject.Find("Audio_Controller").SendMessage("Audio_Click",SendMessageOptions.DontRequireReceiver);
		Time.timeScale = 1;
		Controller.paused = false;
		// Time must be restored before the scene change, or the main menu would load with
		// timeScale at 0.
		Application.LoadLevel("MainMenu");
		Destroy(this.gameObject);
	}
}
