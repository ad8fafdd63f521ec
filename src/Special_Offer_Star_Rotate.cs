/*
 * Spins a UI element 0.6 degrees backward about z each frame, so the speed depends on the frame
 * rate.
 */
using UnityEngine;

[System.Serializable]
public class Special_Offer_Star_Rotate : MonoBehaviour {
	
	float speed;
	
	public Special_Offer_Star_Rotate(){
		speed = -0.6f;
	}
	
	public virtual void Update () {
		GetComponent<RectTransform> ().Rotate (new Vector3 (0, 0, speed));
	}
}
