using UnityEngine;

public class scaleThisTimed : MonoBehaviour
{
	public float scale = 0;
	public float delayBeforeBegin;
	public float scaleUpTime;
	public float remainScaled;
	public float scaleDownTime;
	
	void Update ()
	{
			
	}
}
