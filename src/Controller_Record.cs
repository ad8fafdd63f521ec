/*
 * Loads the integer stored under "record" at start, which is 0 when unset, and displays it.
 */
using UnityEngine;
using UnityEngine.UI;

public class Controller_Record : MonoBehaviour {
	
	[System.NonSerialized]
	public static int	record			;

	void Start () {
	
		record = PlayerPrefs.GetInt ("record");
		
	}
	
	void Update () {
		GetComponent<Text>().text = record.ToString ("f0");
	}
}
