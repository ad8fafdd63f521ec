/*
 * Destroys its own GameObject destroyTime seconds after it starts.
 */
using UnityEngine;

public class destroyThisTimed : MonoBehaviour
{
	public float destroyTime = 5;
	
	void Start ()
	{
		Destroy(gameObject, destroyTime);
	}
	
	void Update ()
	{	
	
	}
}
