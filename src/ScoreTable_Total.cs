/*
 * Works out the run's score as Controller.level times 800, so level 5 gives 4000. It raises the
 * record if that score is higher, adds the score to money, and saves record, money and score.
 * Update then shows it with no decimals.
 */
using UnityEngine;
using UnityEngine.UI;


[System.Serializable]
public class ScoreTable_Total : MonoBehaviour {

	[System.NonSerialized]
	public static int total;
	public int distance;

	public virtual void Start () {
		total = 0;
		// total is recomputed on each Start, so reopening the table does not add to an earlier
		// score.
		total = (Controller.level * 800);

		if(Controller_Record.record < total){
			Controller_Record.record = total;
		}
		PlayerPrefs.SetInt("record", Controller_Record.record);

		Controller.money += total;
		PlayerPrefs.SetInt("money", Controller.money);
		PlayerPrefs.SetInt("score", total);
	}
	
	// Update is called once per frame
	public virtual void Update () {
		GetComponent<Text>().text = total.ToString("f0");
	}
}
