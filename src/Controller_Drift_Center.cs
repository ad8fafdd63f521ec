/*
 * Shows Controller_Drift.drift rounded to whole units, unless text_only is set, and shows the Text
 * only while a drift is active.
 */
using UnityEngine;
using UnityEngine.UI;

public class Controller_Drift_Center : MonoBehaviour {
	
	public bool	text_only;

	void Update () {
		if (text_only == false)
		GetComponent<Text>().text = Controller_Drift.drift.ToString ("f0");

		if (Controller_Drift.is_drifting == true) 
		GetComponent<Text>().enabled = true;
		else GetComponent<Text>().enabled = false;

	}
}
