/*
 * At start scales Timer_Controller.time by 100, so 25 becomes 2500, and then displays it.
 */
using UnityEngine;
using UnityEngine.UI;

public class Time_Left_Controller : MonoBehaviour {
	
	[System.NonSerialized]
	public	static float time_left;

	void Start () {
	
		time_left = Timer_Controller.time * 100;
		
	}
	
	void Update () {
		GetComponent<Text>().text = time_left.ToString ("f0");
	}
}
