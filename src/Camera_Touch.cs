/*
 * Spins its object every frame about the Euler axis named by angle ("X", "Y" or "Z") at
 * rotationSpeed degrees per second. A one-finger drag also turns it about the world up axis.
 */
using UnityEngine;

public class Camera_Touch : MonoBehaviour {
	
	public string angle	;
	
	private float h;
	private float v;
	public int rotationSpeed	= 160;
	private float horozontalSpeed = 1;
	public  float counter;

	void Update () {
		
		if (angle == "X") {
			transform.eulerAngles = new Vector3 (transform.eulerAngles.x + rotationSpeed * Time.deltaTime, 
				transform.eulerAngles.y, 
				transform.eulerAngles.z);
		}
		
		if (angle == "Y") {
			transform.eulerAngles = new Vector3 (transform.eulerAngles.x, 
				transform.eulerAngles.y + rotationSpeed * Time.deltaTime, 
				transform.eulerAngles.z);
		}
		
		if (angle == "Z") {
			transform.eulerAngles = new Vector3 (transform.eulerAngles.x, 
				transform.eulerAngles.y, 
				transform.eulerAngles.z + rotationSpeed * Time.deltaTime);
		}
		
		if (Input.touchCount == 1) {
			
			Touch touchZero = Input.GetTouch (0);
			
			if (touchZero.phase == TouchPhase.Moved) {
				
				// counter grows by 10 per second of steady dragging, and any phase other than
				// Moved resets it. At 60 fps the first moved frame gives about 0.17, so turning
				// starts on the second frame.
				counter += 10 * Time.deltaTime;
				if (counter > 0.2f) {
					// The finger's horizontal pixel delta, times horozontalSpeed, becomes degrees
					// of yaw for this frame.
					h = horozontalSpeed * touchZero.deltaPosition.x;
					transform.Rotate (0, h, 0, Space.World);
				}
			} else {
				counter = 0;
			}
			
		}
		
	}

}
