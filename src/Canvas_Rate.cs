/*
 * Rating prompt: on start it shows the banner and quits the app if a rating was already saved,
 * Rate opens the store page and saves rated as 1, and Close quits.
 */
using UnityEngine;

[System.Serializable]
public class Canvas_Rate : MonoBehaviour {

	[System.NonSerialized]
	public static int rated;
	[System.NonSerialized]
	public static int stars = 4;

	public virtual void Start () {
		GameObject.Find("HeyZap").SendMessage("Banner_Show", SendMessageOptions.DontRequireReceiver);
		// GetInt returns 0 when the key was never set, so the first run stays open.
		rated = PlayerPrefs.GetInt("rated");
		if(rated >= 1){
			Application.Quit();
		}
	}

	public virtual void Rate(){
		Application.OpenURL("market://details?id="+"com.welrotra.motopolicehd");
		rated = 1;
		PlayerPrefs.SetInt("rated", rated);
	}

	public virtual void Close(){
		Application.Quit();
	}
}
