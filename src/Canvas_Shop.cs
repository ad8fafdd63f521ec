/*
 * Shop overlay for the main menu. While it is open, Canvas_Main_Menu.canvas_layer is 1, and Close
 * sets it back to 0 before destroying itself. Close runs from the close button and from Escape.
 * Each purchase button plays the click sound and then asks the in-app billing singleton to buy a
 * fixed item id.
 */
using UnityEngine;
using UnityEngine.UI;

[System.Serializable]
public class Canvas_Shop : MonoBehaviour {

	[System.NonSerialized]
	public static int day = 1;

	public GameObject video_show; 

	public virtual void Start () {
		Canvas_Main_Menu.canvas_layer = 1;
	}

	public virtual void Close () {
		GameObject.Find("Audio_Controller").SendMessage("Audio_Click",SendMessageOptions.DontRequireReceiver);
		// The layer is reset before Destroy, because the object is gone at the end of the frame
		// and no later code here runs to reset it.
		Canvas_Main_Menu.canvas_layer = 0;
		Destroy (this.gameObject);
	}

	public virtual void Button_01 () {
		GameObject.Find("Audio_Controller").SendMessage("Audio_Click",SendMessageOptions.DontRequireReceiver);
		GoogleIAB.Instance().Purchase("item01");
	}

	public virtual void Button_02 () {
		GameObject.Find("Audio_Controller").SendMessage("Audio_Click",SendMessageOptions.DontRequireReceiver);
		GoogleIAB.Instance().Purchase("item02");
	}

	public virtual void Button_03 () {
		GameObject.Find("Audio_Controller").SendMessage("Audio_Click",SendMessageOptions.DontRequireReceiver);
		// item03 is the same product that the special offer sells.
		GoogleIAB.Instance().Purchase("item03");
	}

	public virtual void Update () {
		if (Input.GetKeyDown (KeyCode.Escape)) {
			Close();
		}
	}
}
