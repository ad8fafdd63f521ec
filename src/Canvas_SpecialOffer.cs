/*
 * Special-offer overlay that uses the same canvas_layer 1/0 rule as the shop. Its one button buys
 * item03. Escape or the close button resets the layer and destroys it.
 */
using UnityEngine;
using UnityEngine.UI;

[System.Serializable]
public class Canvas_SpecialOffer : MonoBehaviour {

	public virtual void Start () {
		Canvas_Main_Menu.canvas_layer = 1;
	}

	public virtual void Close () {
		GameObject.Find("Audio_Controller").SendMessage("Audio_Click",SendMessageOptions.DontRequireReceiver);
		Canvas_Main_Menu.canvas_layer = 0;
		Destroy (this.gameObject);
	}

	public virtual void Button_01 () {
		GameObject.Find("Audio_Controller").SendMessage("Audio_Click",SendMessageOptions.DontRequireReceiver);
		GoogleIAB.Instance().Purchase("item03");
	}

	public virtual void Update () {
		if (Input.GetKeyDown (KeyCode.Escape)) {
			Close();
		}
	}
}
