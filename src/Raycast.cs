/*
 * Each frame, casts a ray from the mouse through the main camera. On a hit, moveThis follows the
 * hit point, and while the left button is held a copy of createThis[selected] spawns there at most
 * every 0.1 seconds. Space and Up move selected forward and Down moves it back, wrapping at both
 * ends and showing the index in writeThis.
 */
using UnityEngine;

public class Raycast : MonoBehaviour
{
	public GameObject moveThis;
	public RaycastHit hit;
	public GameObject[] createThis;
	public float cooldown;
	public float changeCooldown;
	private float rndNr;
	public int selected = 0;
	public GUIText writeThis;

	void Start ()
	{
		writeThis.text = selected.ToString();
	}
	void Update ()
	{
		if(cooldown > 0)
			cooldown -= Time.deltaTime;
			
		if(changeCooldown > 0)
			changeCooldown -= Time.deltaTime;

		Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
	
		if(Physics.Raycast(ray, out hit))
		{ 
			moveThis.transform.position = hit.point;	
			if(Input.GetMouseButton(0) && cooldown <= 0)
			{
			
		
				Instantiate(createThis[selected], moveThis.transform.position, 
				moveThis.transform.rotation);
			
				cooldown = 0.1f;
			}

		}
		
		if(Input.GetKeyDown("space") && changeCooldown <= 0)
		{
			selected ++;
			// With three prefabs and selected at 2, the step gives 3, which exceeds 2 and wraps to
			// 0.
			if(selected > createThis.Length 
				- 1)
				selected = 0;
			writeThis.text = selected.ToString();
			changeCooldown = 0.1f;
		}
		if(Input.GetKeyDown(KeyCode.UpArrow) && changeCooldown <= 0)
		{
			selected ++;
			if(selected > createThis.Length - 1)
				selected = 0;
			writeThis.text = selected.ToString();
			changeCooldown = 0.1f;
		}
		if(Input.GetKeyDown(KeyCode.DownArrow) && changeCooldown <= 0)
		{
			selected --;
			if(selected < 0)
				selected = createThis.Length - 1;
			writeThis.text = selected.ToString();
			changeCooldown = 0.1f;
		}


	}
}
