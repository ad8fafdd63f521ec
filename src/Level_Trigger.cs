/*
 * Builds the endless city as the player moves. When the Player enters this trigger, it spawns a
 * random prefab from level for each direction flag that is set. Each copy is placed at distance
 * from this trigger's parent along z for forward and backward, or along x for left and right. The
 * other axes keep the prefab's own position.
 */
using UnityEngine;

[System.Serializable]
public class Level_Trigger : MonoBehaviour {

	public GameObject[] level;
	public int level_qty = 1;

	public float distance;
	public GameObject player;
	public bool create = true;
	public bool remove;

	public bool forward;
	public bool backward;
	public bool left;
	public bool right;

	// Use this for initialization
	public virtual void Start () {
		forward = true;
		// Every level piece is renamed "lev" when its trigger starts.
		this.transform.parent.transform.name = "lev";
		player = GameObject.Find("Player");
	}

	public virtual void OnTriggerEnter(Collider other) {
		if(other.transform.tag == "Player"){
			if(forward){
				// Start sets forward to true, and clearing it here means a piece spawns ahead only
				// on the first entry. The other flags stay set, so those directions spawn again on
				// every entry.
				forward = false;
				GameObject level_primary;
				// Random.Range with ints leaves out the upper bound, so the index runs from 0 to
				// level_qty minus 1; level_qty must not be more than level.Length.
				level_primary = Instantiate(level[Random.Range(0,level_qty)]);
				// For example, with the parent at z 100 and distance 50, the new piece sits at z
				// 150.
				float position_primary = this.transform.parent.transform.position.z + distance;
				Vector3 positition_primary = level_primary.transform.position;
				positition_primary.z = position_primary;
				level_primary.transform.position = positition_primary;
				// The clone's name gets "cityclone" in place of "city".
				level_primary.name = level_primary.name.Replace("city", "cityclone");
			}
			if(backward){
				GameObject level_secondary;
				level_secondary = Instantiate(level[Random.Range(0,level_qty)]);
				level_secondary.name = level_secondary.name.Replace("city", "cityclone");
				float position_secondary = this.transform.parent.transform.position.z - distance;
				Vector3 positition_secondary = level_secondary.transform.position;
				positition_secondary.z = position_secondary;
				level_secondary.transform.position = positition_secondary;
			}
			if(left){
				GameObject level_side_left;
				level_side_left = Instantiate(level[Random.Range(0,level_qty)]);
				level_side_left.name = level_side_left.name.Replace("city", "cityclone");
				float position_side_left = this.transform.parent.transform.position.x - distance;
				Vector3 positition_side_left = level_side_left.transform.position;
				positition_side_left.x = position_side_left;
				level_side_left.transform.position = positition_side_left;
			}
			if(right){
				GameObject level_side_right;
				level_side_right = Instantiate(level[Random.Range(0,level_qty)]);
				level_side_right.name = level_side_right.name.Replace("city", "cityclone");
				float position_side_right = this.transform.parent.transform.position.x + distance;
				Vector3 positition_side_right = level_side_right.transform.position;
				positition_side_right.x = position_side_right;
				level_side_right.transform.position = positition_side_right;
			}
		}
	}

	// Update is called once per frame
	public virtual void Update () {
	}
}
