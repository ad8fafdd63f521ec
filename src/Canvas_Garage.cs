/*
 * Switches a garage canvas among five item panels, keeping one live child named menu_item_a to
 * menu_item_e, and moves to the next menu or the previous scene. Every handler plays a click
 * through an object named Audio_Controller. Find returns null if that object is absent, and the
 * call then throws.
 */
using UnityEngine;
using UnityEngine.UI;

public class Canvas_Garage : MonoBehaviour {
	
	/// <summary>
	/// Prefab spawned by Next in place of this canvas.
	/// </summary>
	public	GameObject		menu_next;
	public	GameObject		menu_back;
	/// <summary>
	/// Panel prefabs for the five item handlers; each copy is renamed so later Find calls can
	/// locate it.
	/// </summary>
	public	GameObject		menu_item_a;
	public	GameObject		menu_item_b;
	public	GameObject		menu_item_c;
	public	GameObject		menu_item_d;
	public	GameObject		menu_item_e;

	void Start () {
	
		Canvas_Main_Menu.canvas_layer = 1;

		// Opens on the second panel by default.
		item_b ();
	}

	public	void	item_a () {

		if (GameObject.Find ("menu_item_b"))
			Destroy (GameObject.Find ("menu_item_b"));

		if (GameObject.Find ("menu_item_c"))
			Destroy (GameObject.Find ("menu_item_c"));

		if (GameObject.Find ("menu_item_d"))
			Destroy (GameObject.Find ("menu_item_d"));

		if (GameObject.Find ("menu_item_e"))
			Destroy (GameObject.Find ("menu_item_e"));

		GameObject.Find ("Audio_Controller").SendMessage ("Audio_Click", SendMessageOptions.DontRequireReceiver);

		// item_a leaves an existing menu_item_a alive, so this check stops a second copy from
		// being spawned.
		if (GameObject.Find ("menu_item_a") == null) {
			
			GameObject MenuItem;
			MenuItem = Instantiate (menu_item_a);
			MenuItem.transform.name = "menu_item_a";
			MenuItem.transform.parent = transform;

		}
	}

	/// <summary>
	/// Destroy takes effect only after the frame, so the old panel with the same name briefly sits
	/// beside its replacement.
	/// </summary>
	public	void	item_b () {

		if (GameObject.Find ("menu_item_a"))
			Destroy (GameObject.Find ("menu_item_a"));

		if (GameObject.Find ("menu_item_b"))
			Destroy (GameObject.Find ("menu_item_b"));

		if (GameObject.Find ("menu_item_c"))
			Destroy (GameObject.Find ("menu_item_c"));

		if (GameObject.Find ("menu_item_d"))
			Destroy (GameObject.Find ("menu_item_d"));

		if (GameObject.Find ("menu_item_e"))
			Destroy (GameObject.Find ("menu_item_e"));

		GameObject.Find ("Audio_Controller").SendMessage ("Audio_Click", SendMessageOptions.DontRequireReceiver);
		GameObject MenuItem;
		MenuItem = Instantiate (menu_item_b);
		MenuItem.transform.name = "menu_item_b";
		// Parenting to this canvas means the panel is destroyed when Next removes the canvas.
		MenuItem.transform.parent = transform;
	}

	public	void	item_c () {

		if (GameObject.Find ("menu_item_a"))
			Destroy (GameObject.Find ("menu_item_a"));

		if (GameObject.Find ("menu_item_b"))
			Destroy (GameObject.Find ("menu_item_b"));

		if (GameObject.Find ("menu_item_c"))
			Destroy (GameObject.Find ("menu_item_c"));

		if (GameObject.Find ("menu_item_d"))
			Destroy (GameObject.Find ("menu_item_d"));

		if (GameObject.Find ("menu_item_e"))
			Destroy (GameObject.Find ("menu_item_e"));

		GameObject.Find ("Audio_Controller").SendMessage ("Audio_Click", SendMessageOptions.DontRequireReceiver);
		GameObject MenuItem;
		MenuItem = Instantiate (menu_item_c);
		MenuItem.transform.name = "menu_item_c";
		MenuItem.transform.parent = transform;
	}

	public	void	item_d () {

		if (GameObject.Find ("menu_item_a"))
			Destroy (GameObject.Find ("menu_item_a"));

		if (GameObject.Find ("menu_item_b"))
			Destroy (GameObject.Find ("menu_item_b"));

		if (GameObject.Find ("menu_item_c"))
			Destroy (GameObject.Find ("menu_item_c"));

		if (GameObject.Find ("menu_item_d"))
			Destroy (GameObject.Find ("menu_item_d"));

		if (GameObject.Find ("menu_item_e"))
			Destroy (GameObject.Find ("menu_item_e"));

		GameObject.Find ("Audio_Controller").SendMessage ("Audio_Click", SendMessageOptions.DontRequireReceiver);
		GameObject MenuItem;
		MenuItem = Instantiate (menu_item_d);
		MenuItem.transform.name = "menu_item_d";
		MenuItem.transform.parent = transform;
	}

	public	void	item_e () {

		if (GameObject.Find ("menu_item_a"))
			Destroy (GameObject.Find ("menu_item_a"));

		if (GameObject.Find ("menu_item_b"))
			Destroy (GameObject.Find ("menu_item_b"));

		if (GameObject.Find ("menu_item_c"))
			Destroy (GameObject.Find ("menu_item_c"));

		if (GameObject.Find ("menu_item_d"))
			Destroy (GameObject.Find ("menu_item_d"));

		if (GameObject.Find ("menu_item_e"))
			Destroy (GameObject.Find ("menu_item_e"));

		GameObject.Find ("Audio_Controller").SendMessage ("Audio_Click", SendMessageOptions.DontRequireReceiver);
		GameObject MenuItem;
		MenuItem = Instantiate (menu_item_e);
		MenuItem.transform.name = "menu_item_e";
		MenuItem.transform.parent = transform;
	}

	public	void	Next () {
		
		GameObject.Find ("Audio_Controller").SendMessage ("Audio_Click", SendMessageOptions.DontRequireReceiver);
		Instantiate (menu_next);
		// Removes this canvas only after the next menu has been spawned.
		Destroy (gameObject);
	}

	public	void	Back () {
		
		GameObject.Find ("Audio_Controller").SendMessage ("Audio_Click", SendMessageOptions.DontRequireReceiver);
		// Loads the scene one build index lower; from index 0 this would ask for index -1.
		Application.LoadLevel (Application.loadedLevel - 1);
	}

	void Update () {

		// Escape acts the same as the Back button.
		if (Input.GetKeyDown (KeyCode.Escape)) {
			Back();
		}

	}
}
