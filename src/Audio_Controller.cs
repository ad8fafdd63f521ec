/*
 * Plays one of seven assigned clips as a one-shot on this object's AudioSource, each through its
 * own public method. It also keeps the object alive across scene loads.
 */
using UnityEngine;

public class Audio_Controller : MonoBehaviour
{
//AUDIO
	public AudioClip click;
	public AudioClip swipe;
	public AudioClip money;
	public AudioClip tune;
	public AudioClip paint;
	public AudioClip powerup;
	public AudioClip cant;

	void Start()
	{
		DontDestroyOnLoad(transform.gameObject);
	}
	
	
	//CALLABLE
	
	public void Audio_Click()
	{
		// PlayOneShot lets clips overlap instead of cutting off one already playing. GetComponent
		// runs again on each call.
		GetComponent<AudioSource>().PlayOneShot(click);
	}
	public void Audio_Swipe()
	{
		GetComponent<AudioSource>().PlayOneShot(swipe);
	}
	public void Audio_Money()
	{
		GetComponent<AudioSource>().PlayOneShot(money);
	}
	public void Audio_Tune()
	{
		GetComponent<AudioSource>().PlayOneShot(tune);
	}
	public void Audio_Paint()
	{
		GetComponent<AudioSource>().PlayOneShot(paint);
	}
	public void Audio_PowerUp()
	{
		GetComponent<AudioSource>().PlayOneShot(powerup);
	}
	public void Audio_Cant()
	{
		GetComponent<AudioSource>().PlayOneShot(cant);
	}
}
