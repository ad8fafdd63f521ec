/*
 * Turns a UI star -0.6 degrees about z per frame, which is 36 degrees a second at 60 frames.
 */
using UnityEngine;

[System.Serializable]
public class Star_Rotate : MonoBehaviour {
	
	float speed;
	
	public Star_Rotate(){
		speed = -0.6f;
	}
	
	public virtual void Update () {
		GetComponent<RectTransform> ().Rotate (new Vector3 (0, 0, speed));
	}
}
