/*
 * Shows the multiplier as "X" followed by times, so 3 reads "X3". Start resets it to 1.
 */
using UnityEngine;
using UnityEngine.UI;

public class Controller_Times : MonoBehaviour {
	
	[System.NonSerialized]
	public static int times = 1;
	
	void Start () {
		times = 1;
	}
	
	void Update () {
		GetComponent<Text>().text = "X" + times.ToString ("f0");
	}
}
