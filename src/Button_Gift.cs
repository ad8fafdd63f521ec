/*
 * Spawns the gift prefab when the button is pressed, naming the copy "Gift" so that later presses
 * find it and spawn nothing until it is gone.
 */
using UnityEngine;

[System.Serializable]
public class Button_Gift : MonoBehaviour {

	public GameObject gift;

	// Use this for initialization
	public virtual void Start () {
	
	}

	public virtual void Button() {
		if(!GameObject.Find("Gift")){
		GameObject clone;
		clone = Instantiate(gift);
		clone.transform.name = "Gift";
		}
	}
}
