/*
 * Opens the store page for the package named in package_name.
 */
using UnityEngine;

[System.Serializable]
public class Button_Rate : MonoBehaviour {

	public string package_name;

	public virtual void Button() {
	Application.OpenURL ("market://details?id=" + package_name);
	}
}
