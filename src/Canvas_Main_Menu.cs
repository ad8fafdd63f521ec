using UnityEngine;

/// <summary>
/// canvas_layer is 1 while a popup is open over the main menu. Escape with none open asks to rate.
/// </summary>
public class Canvas_Main_Menu : MonoBehaviour {

	[System.NonSerialized]
	public static int canvas_layer;

	public GameObject rate;

	void Start () {
		canvas_layer = 0;
	}

	void Update () {
		if (Input.GetKeyDown (KeyCode.Escape) && canvas_layer == 0) {
			GameObject.Find ("Audio_Controller").SendMessage ("Audio_Click", SendMessageOptions.DontRequireReceiver);
			canvas_layer = 1;
			Instantiate (rate);
		}
	}
}
