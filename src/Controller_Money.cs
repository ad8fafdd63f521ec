using UnityEngine;
using UnityEngine.UI;

[System.Serializable]
public class Controller_Money : MonoBehaviour {

	// Use this for initialization
	public virtual void Start () {
	
	}
	
	// Update is called once per frame
	public virtual void Update () {
		// Reformats every frame so the label follows any change to Controller.money; "f0" prints
		// it with no decimal places.
		GetComponent<Text>().text = Controller.money.ToString("f0");
	}
}
