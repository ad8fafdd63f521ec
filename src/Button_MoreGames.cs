/*
 * Opens the store's developer page through a market URL when pressed.
 */
using UnityEngine;

[System.Serializable]
public class Button_MoreGames : MonoBehaviour {

	public virtual void Button() {
		Application.OpenURL("market://dev?id=DEVELOPER_ID");
	}
}
