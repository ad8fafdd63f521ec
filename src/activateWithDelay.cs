/*
 * Once delay seconds have passed, activates activateThis and its children on every frame.
 */
using UnityEngine;

public class activateWithDelay : MonoBehaviour
{
	public GameObject activateThis;
	public float delay = 2;
	private float delayTime;
	
	void Update ()
	{
		delayTime += Time.deltaTime;
		if (delayTime <= delay);
		else
			activateThis.SetActiveRecursively(true);
	}
}
