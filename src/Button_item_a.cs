/*
 * On Set, stores item_a (1 from the constructor) as Controller.player_object, saves it to
 * PlayerPrefs, then messages the Item_a_Update object and the audio controller.
 */
using UnityEngine;

public class Button_item_a : MonoBehaviour {
	
public int item_a;
public GameObject item_a_update;

	public Button_item_a(){
		
		item_a=1;
	}

	public void Start () {
		
		item_a_update = GameObject.Find("Item_a_Update");
	}
	
	public void Set () {
		
		Controller.player_object=item_a;
		PlayerPrefs.SetInt("player_object",Controller.player_object);
		item_a_update.SendMessage("Item_a_Update",SendMessageOptions.DontRequireReceiver);
		GameObject.Find("Audio_Controller").SendMessage("Audio_Swipe",SendMessageOptions.DontRequireReceiver);

	}
	
}
