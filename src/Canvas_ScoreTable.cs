/*
 * End-of-run score screen. It shows the banner on start and sends its buttons through the click
 * sound and then objects found by name. Buttons that change screens destroy this canvas after
 * spawning the next one, so only one score table exists at a time.
 */
using UnityEngine;

[System.Serializable]
public class Canvas_ScoreTable : MonoBehaviour {

	public GameObject main_menu; 
	public GameObject loading; 
	public GameObject show_interstitial; 
	public GameObject next;

	public virtual void Start () {
		GameObject.Find("HeyZap").SendMessage("Banner_Show", SendMessageOptions.DontRequireReceiver);
	}

	public virtual void MainMenu () {
		GameObject.Find("HeyZap").SendMessage("Banner_Show", SendMessageOptions.DontRequireReceiver);
		GameObject.Find("Audio_Controller").SendMessage("Audio_Click",SendMessageOptions.DontRequireReceiver);
		// The paused flag is cleared so the new scene does not start out paused.
		Controller.paused = false;
		Application.LoadLevel("MainMenu");
		Destroy(this.gameObject);
	}

	public virtual void Share () {
		GameObject.Find("Audio_Controller").SendMessage("Audio_Click",SendMessageOptions.DontRequireReceiver);
		print("share");
	}

	public virtual void Ranking () {
		GameObject.Find("Audio_Controller").SendMessage("Audio_Click",SendMessageOptions.DontRequireReceiver);
		// Leaderboard sends the same message as this method, so both buttons behave alike.
		GameObject.Find("GPGS").SendMessage("ShowLeaderBoard",SendMessageOptions.DontRequireReceiver);
	}

	public virtual void Leaderboard () {
		GameObject.Find("Audio_Controller").SendMessage("Audio_Click",SendMessageOptions.DontRequireReceiver);
		GameObject.Find("GPGS").SendMessage("ShowLeaderBoard",SendMessageOptions.DontRequireReceiver);
	}

	public virtual void Next () {
		GameObject.Find("Audio_Controller").SendMessage("Audio_Click",SendMessageOptions.DontRequireReceiver);
		// The next prefab is spawned before this canvas is destroyed, so the screen is never left
		// empty.
		Instantiate(next);
		Destroy(this.gameObject);
	}

	public virtual void Restart () {
		GameObject.Find("Audio_Controller").SendMessage("Audio_Click",SendMessageOptions.DontRequireReceiver);
		// The loading prefab handles the restart.
		Instantiate(loading);
		Destroy(this.gameObject);
	}
}
