/*
 * Music on/off button. Controller.music at 0 means playing and 1 means stopped. Start makes the
 * Controller's AudioSource and this button's sprite match the stored value, and Button flips it
 * and saves it under the "music" key.
 */
using UnityEngine;
using UnityEngine.UI;

[System.Serializable]
public class Button_Music : MonoBehaviour {

	public Sprite button_true;
	public Sprite button_false;
	public GameObject controller;

	// Use this for initialization
	public virtual void Start () {
	// Button needs this reference, so Start must run before the first press.
	controller = GameObject.Find ("Controller");
	if(Controller.music == 0){
	controller.GetComponent<AudioSource> ().Play ();
		GetComponent<Image>().sprite = button_true;
	}
	else{
	controller.GetComponent<AudioSource> ().Stop ();
		GetComponent<Image>().sprite = button_false;
	}
	}


	public virtual void Button() {
	// Each branch saves the new value at once, so the choice survives a restart.
	if(Controller.music == 0){
	Controller.music = 1;
	PlayerPrefs.SetInt("music", Controller.music);
	controller.GetComponent<AudioSource> ().Stop ();
	GetComponent<Image>().sprite = button_false;
	}
	else{
	Controller.music = 0;
	PlayerPrefs.SetInt("music", Controller.music);
	controller.GetComponent<AudioSource> ().Play ();
	GetComponent<Image>().sprite = button_true;
	}
	}
}
