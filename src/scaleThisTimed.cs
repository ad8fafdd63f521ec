using UnityEngine;

public class scaleThisTimed : MonoBehaviour
{
	public float scale = 0;
	public float delayBeforeBegin;
	public float scaleUpTime;
	public float remainScaled;
	public float scaleDownTime;
	private float scaleTime;
	
	/// <summary>
	/// Mathf.Lerp clamps t to 0..1, so the scale is 0 during the delay, then grows to scale over
	/// scaleUpTime, stays remainScaled seconds and shrinks back to 0 over scaleDownTime.
	/// </summary>
	void Update ()
	{
		scaleTime += Time.deltaTime;
		if (scaleTime < delayBeforeBegin + scaleUpTime + remainScaled)
			transform.localScale = Vector3.one * Mathf.Lerp(0, scale, (scaleTime - delayBeforeBegin) / scaleUpTime);
		else
			transform.localScale = Vector3.one * Mathf.Lerp(scale, 0, (scaleTime - delayBeforeBegin - scaleUpTime - remainScaled) / scaleDownTime);
	}
}
