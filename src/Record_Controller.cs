using UnityEngine;
using UnityEngine.UI;
 
public class Record_Controller : MonoBehaviour {
	
		[System.NonSerialized]
		public static	 int record;
	
	/// <summary>
	/// Shows the saved record, which Controller_Record loads and ScoreTable_Total raises.
	/// </summary>
	void Update () {
		GetComponent<Text>().text = Controller_Record.record.ToString ("f0");
	}
}
