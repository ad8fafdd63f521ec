using UnityEngine;

public class CheckPoint_Time_Trigger : MonoBehaviour {

	void Start () {
		// Renamed at start so it can be found by this name.
		transform.name = "CheckPoint_Time";
	}

	public GameObject	effect;

	void OnTriggerStay (Collider other)
	{
		// Destroy runs after the frame and a disabled script still gets stay calls, so a taken
		// checkpoint is disabled and ignores the rest of that frame's calls.
		if (other.transform.tag == "Player" && enabled)
			CheckPoint_Time ();
	}

	public void CheckPoint_Time () {
		
		// Each checkpoint adds 20 to the shared timer.
		Timer_Controller.time += 20;
		
		GameObject Effects;
		Effects = Instantiate (effect);
		Effects.transform.position = transform.position;
		
		enabled = false;
		Destroy (gameObject);
	}

}
