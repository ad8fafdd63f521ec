using UnityEngine;
using System.Collections;

/// <summary>
/// Loads level_name once time seconds have passed; WaitForSeconds uses scaled time.
/// </summary>
public class Loading : MonoBehaviour {

	public string level_name;
	public float time = 1;

	IEnumerator Start () {
		yield return new WaitForSeconds (time);
		Application.LoadLevel (level_name);
	}
}
