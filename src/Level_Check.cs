/*
 * Sorts out overlapping level pieces. Each piece's checker counts up at 10 per second from Start,
 * so after 3 seconds count is 30. When two checkers tagged level_check touch, the one with the
 * lower or equal count destroys its own parent, so the newer piece is removed.
 */
using UnityEngine;

[System.Serializable]
public class Level_Check : MonoBehaviour {

	public float count;

	// Use this for initialization
	public virtual void Start () {
		count = 0;
	}
	
	// Update is called once per frame
	public virtual void Update () {
		count += 10 * Time.deltaTime;
	}

	public virtual void OnTriggerStay(Collider other) {
		if(other.transform.tag == "level_check"){
			if(count <= other.GetComponent<Level_Check>().count){
				// On a tie, this side takes the branch that removes its own parent.
				Destroy(this.transform.parent.gameObject);
			}else{
				Destroy(other.transform.parent.gameObject);
			}
		}
	}
}
