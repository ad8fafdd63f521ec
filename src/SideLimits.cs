/*
 * Reloads the current scene when the player crosses a side limit.
 */
using UnityEngine;

[System.Serializable]
public class SideLimits : MonoBehaviour {

	public virtual void OnTriggerEnter(Collider other) {
		if(other.transform.tag == "Player"){
				Application.LoadLevel(Application.loadedLevel);
		}
	}
}
