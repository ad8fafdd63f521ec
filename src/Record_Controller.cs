using UnityEngine;
using UnityEngine.UI;
 
public class Record_Controller : MonoBehaviour {
	
		/// <summary>
		/// Static value read every frame for this label.
		/// </summary>
		[System.NonSerialized]
		public static	 int record;
	
	void Update () {
		GetComponent<Text>().text = record.ToString ("f0");
	}
}
