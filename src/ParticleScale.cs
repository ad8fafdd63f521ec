/*
 * Scales a legacy ParticleEmitter once when the object starts. Its sizes and each velocity setting
 * are multiplied by particleScale, so 2 doubles both size and speed and 0.5 halves them. Update
 * does nothing.
 */
using UnityEngine;

public class ParticleScale : MonoBehaviour
{
	public float particleScale = 1;
	
	void Start ()
	{
		// Each line reads the current value and writes it back scaled, so a particleScale of 1
		// leaves the emitter unchanged.
		gameObject.GetComponent<ParticleEmitter>().minSize = gameObject.GetComponent<ParticleEmitter>().minSize * particleScale;
		
		gameObject.GetComponent<ParticleEmitter>().maxSize = gameObject.GetComponent<ParticleEmitter>().maxSize * particleScale;
		
		gameObject.GetComponent<ParticleEmitter>().worldVelocity = gameObject.GetComponent<ParticleEmitter>().worldVelocity * particleScale;
		
		gameObject.GetComponent<ParticleEmitter>().localVelocity = gameObject.GetComponent<ParticleEmitter>().localVelocity * particleScale;
		
		gameObject.GetComponent<ParticleEmitter>().rndVelocity = gameObject.GetComponent<ParticleEmitter>().rndVelocity * particleScale;
		
		gameObject.GetComponent<ParticleEmitter>().angularVelocity = gameObject.GetComponent<ParticleEmitter>().angularVelocity * particleScale;
		
		gameObject.GetComponent<ParticleEmitter>().rndAngularVelocity = gameObject.GetComponent<ParticleEmitter>().rndAngularVelocity * particleScale;

	}
	
	void Update ()
	{	
	
	}
}
