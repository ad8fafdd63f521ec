/*
 * Moves the object each frame by its three speeds, in units per second, along its own axes.
 */
using UnityEngine;

public class moveThis : MonoBehaviour
{
	public float translationSpeedX = 0;
	public float translationSpeedY = 1;
	public float translationSpeedZ = 0;
	
			
	void Update ()
	{
		transform.Translate(new Vector3(translationSpeedX, translationSpeedY, translationSpeedZ) * Time.deltaTime);	
	
	}
}
