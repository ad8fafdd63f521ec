/*
 * Displays the shared static score in its Text each frame.
 */
using UnityEngine;
using UnityEngine.UI;
 
public class Score_Controller : MonoBehaviour {

		[System.NonSerialized]
		public static	 int score;	
	
	void Update () {
		GetComponent<Text>().text = score.ToString ("f0");
	}
}
