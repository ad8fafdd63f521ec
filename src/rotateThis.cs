using UnityEngine;

/// <summary>
/// Spins the object each frame by rotationSpeedX, Y and Z, in degrees per second, around its own
/// axes.
/// </summary>
public class rotateThis : MonoBehaviour
{
	public float rotationSpeedX = 90;
	public float rotationSpeedY = 0;
	public float rotationSpeedZ = 0;
	public Vector3 rotationVector = new Vector3(90, 0, 0);
	
	void Update ()
	{	
		transform.Rotate(new Vector3(rotationSpeedX, rotationSpeedY, 
		rotationSpeedZ) * Time.deltaTime);
	}
}
