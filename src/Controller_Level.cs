/*
 * Writes Controller.level into its Text each frame while level is true.
 */
using UnityEngine;
using UnityEngine.UI;

public class Controller_Level : MonoBehaviour {
	
	public bool			level = true;
	
	void Update () {
		if (level == true)
			GetComponent<Text>().text = Controller.level.ToString ("f0");
	}
}
