/*
 * Displays the shared drift_total and resets it to zero when this object starts.
 */
using UnityEngine;
using UnityEngine.UI;

public class Controller_Drift_Total : MonoBehaviour {
	
	[System.NonSerialized]
	public static int  drift_total	;
	
	void Start () {
		
		drift_total = 0;
		
	}
	
	void Update () {
		GetComponent<Text>().text = drift_total.ToString ("f0");
	}
}
