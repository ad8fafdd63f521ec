/*
 * Moves the object each frame at speeds that the forces accelerate and dampening scales, while
 * gravity pulls it down in world space. Start adds a random offset to each force and speed once.
 */
using UnityEngine;

public class moveThisAdvanced : MonoBehaviour
{
	public float translationSpeedX = 0;
	public float translationSpeedY = 1;
	public float translationSpeedZ = 0;
	
	public float translationSpeedXRnd = 0;
	public float translationSpeedYRnd = 0;
	public float translationSpeedZRnd = 0;
	
	public float forceX = 0;
	public float forceY = 0;
	public float forceZ = 0;
	
	public float forceXRnd = 0;
	public float forceYRnd = 0;
	public float forceZRnd = 0;
	
	public float gravity = -10;
	
	public float dampening = 1; 
	private float dampeningTargetAtNextSecond;
	private float dampeningTime;
	
	public float speedTreshold = 0.001f;
	private float gravityAdd;
		
	void Start () 
	{
		// Random.value lies in 0..1, so the offset spans from minus half to plus half of the
		// range. A forceXRnd of 4 gives an offset from -2 to 2.
		forceX += Random.value * forceXRnd - (forceXRnd/2);
		forceY += Random.value * forceYRnd - (forceYRnd/2);
		forceZ += Random.value * forceZRnd - (forceZRnd/2);
		
		translationSpeedX += translationSpeedXRnd * Random.value - translationSpeedXRnd/2;
		translationSpeedY += translationSpeedYRnd * Random.value - translationSpeedYRnd/2;
		translationSpeedZ += translationSpeedZRnd * Random.value - translationSpeedZRnd/2;
	}
				
	void Update ()
	{
		// Speeds below speedTreshold snap to 0 before the forces are added, so tiny drift stops
		// unless a force keeps pushing.
		if	(Mathf.Abs(translationSpeedX) < speedTreshold)
			translationSpeedX = 0;
		if	(Mathf.Abs(translationSpeedY) < speedTreshold)
			translationSpeedY = 0;
		if	(Mathf.Abs(translationSpeedZ) < speedTreshold)
			translationSpeedZ = 0;
		
		translationSpeedX = translationSpeedX + Time.deltaTime * forceX;
		
		translationSpeedY = translationSpeedY + Time.deltaTime * forceY;
		
		translationSpeedZ = translationSpeedZ + Time.deltaTime * forceZ;
		
		// dampeningTime keeps growing and Lerp clamps it at 1, so after the first second each
		// speed is simply multiplied by dampening every frame. A dampening of 1 leaves speed
		// unchanged, while 0.9 cuts it by a tenth per frame.
		dampeningTime += Time.deltaTime;
		
		dampeningTargetAtNextSecond = translationSpeedX * dampening;
		translationSpeedX = Mathf.Lerp(translationSpeedX, dampeningTargetAtNextSecond, dampeningTime);
		
		dampeningTargetAtNextSecond = translationSpeedY * dampening;
		translationSpeedY = Mathf.Lerp(translationSpeedY, dampeningTargetAtNextSecond, dampeningTime);
		
		dampeningTargetAtNextSecond = translationSpeedZ * dampening;		
		translationSpeedZ = Mathf.Lerp(translationSpeedZ, dampeningTargetAtNextSecond, dampeningTime);
		
		transform.Translate(new Vector3(translationSpeedX, translationSpeedY, translationSpeedZ) * Time.deltaTime);	
		// Gravity builds up in its own velocity, apart from the local speeds, and is applied along
		// world Y, so rotating the object does not tilt it.
		gravityAdd = gravityAdd + gravity * Time.deltaTime; 
		transform.Translate(new Vector3(0, gravityAdd, 0) * Time.deltaTime, Space.World);
	}
}
