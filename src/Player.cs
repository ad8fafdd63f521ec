using UnityEngine;

/// <summary>
/// The player's vehicle. crashed is true while it is in a collision.
/// </summary>
public class Player : MonoBehaviour {

	[System.NonSerialized]
	public static bool crashed;

	void Start () {
		crashed = false;
	}

	void OnCollisionEnter (Collision collision) {
		crashed = true;
	}

	void OnCollisionExit (Collision collision) {
		crashed = false;
	}
}
