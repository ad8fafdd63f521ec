/*
 * Sets minimum_drift to 400 per Controller.level at start, so level 3 gives 1200, and displays it.
 */
using UnityEngine;
using UnityEngine.UI;

public class Controller_Minimum_Drift : MonoBehaviour {
	
	[System.NonSerialized]
	public static float minimum_drift;
	
	void Start () {
		minimum_drift = Controller.level * 400;
	}
	
	void Update () {
		GetComponent<Text>().text = minimum_drift.ToString ("f0");
	}
}
