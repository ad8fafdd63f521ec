// The example host: it does the engine's part of running the game on the stand-in engine of
// stubs/. It loads the first scene, whose Controller starts the program, then plays the commands
// read from standard input, one a line, until the input ends or the game quits.
using System;
using System.Globalization;
using UnityEngine;
using UnityEngine.UI;

public static class Host
{
	/// <summary>
	/// Reads commands from standard input, one per line, and runs each through Do until the input
	/// ends or Engine.quit is set, which Application.Quit does. When not one line was read, it runs
	/// five seconds of frames and prints the scene, so an empty input still shows where the game
	/// settles after launch.
	/// </summary>
	public static void Main ()
	{
		Launch ();
		bool any = false;
		string line;
		while (!Engine.quit && (line = Console.ReadLine ()) != null) {
			any = true;
			Do (line);
		}
		if (!any) {
			Do ("wait 5");
			Do ("show");
		}
	}

	/// <summary>
	/// Reset must come first: it clears the scene list, the objects and the loaded PlayerPrefs, so
	/// Register then adds the scenes afresh, and Load(0) builds Splash, the first one registered.
	/// </summary>
	public static void Launch ()
	{
		Engine.Reset ();
		Scenes.Register ();
		Engine.Load (0);
	}

	/// <summary>
	/// InvariantCulture makes "0.5" parse the same way whatever the machine's locale is.
	/// </summary>
	static float Number (string s) { return float.Parse (s, CultureInfo.InvariantCulture); }

	/// <summary>
	/// The first word picks the command, and the second and third are arguments. A command that
	/// works returns early; an unknown command, or an object-based one whose objects are null,
	/// falls out of the switch and prints "cannot:" with the line.
	/// </summary>
	public static void Do (string line)
	{
		string[] w = line.Split (' ', StringSplitOptions.RemoveEmptyEntries);
		if (w.Length == 0)
			return;
		// These lookups run for every command, but only open, click, touch and hit use them; each
		// is null when the line has too few words.
		GameObject target = w.Length > 1 ? GameObject.Find (w[1]) : null;
		GameObject other = w.Length > 2 ? GameObject.Find (w[2]) : null;
		switch (w[0]) {
		case "wait":
			// Runs frames of Engine.step, which is 1/64 s, until the time is reached: "wait 1"
			// runs 64 frames.
			Engine.Wait (Number (w[1]));
			return;
		case "load":
			Engine.Load (w[1]);
			return;
		case "show":
			Show ();
			return;
		case "drive":
			// Sets only x and z; "drive 3 10" gives a speed of about 10.4, above
			// Controller_Drift's default drift_speed of 5.
			GameObject.Find ("Player").GetComponent<Rigidbody> ().velocity = new Vector3 (Number (w[1]), 0, Number (w[2]));
			return;
		case "key":
			// The name is parsed ignoring case, so "key escape" gives KeyCode.Escape; the key is
			// held for one frame only, so GetKeyDown sees it exactly once.
			Input.keys.Add ((KeyCode)Enum.Parse (typeof (KeyCode), w[1], true));
			Engine.Frame ();
			Input.keys.Clear ();
			return;
		case "mouse":
			// The button is down for one frame; the position stays set after it.
			Input.mousePosition = new Vector3 (Number (w[1]), Number (w[2]), 0);
			Input.mouse_button = true;
			Engine.Frame ();
			Input.mouse_button = false;
			return;
		case "swipe":
			// Runs eleven frames, ten Moved and one Ended, each with the same delta, so "swipe 5"
			// moves 50 pixels in total.
			for (int i = 0; i <= 10; i++) {
				Input.touches.Clear ();
				Input.touches.Add (new Touch { phase = i < 10 ? TouchPhase.Moved : TouchPhase.Ended, deltaPosition = new Vector2 (Number (w[1]), 0) });
				Engine.Frame ();
			}
			Input.touches.Clear ();
			return;
		case "open":
			// Activates the first inactive object with that name, such as MainMenu's hidden
			// Loading, and its Start then runs in the following frame.
			foreach (GameObject g in Engine.objects)
				if (g.name == w[1] && !g.activeSelf) {
					g.SetActive (true);
					Engine.Frame ();
					return;
				}
			break;
		case "click":
			if (target) {
				target.SendMessage (w[2]);
				Engine.Frame ();
				return;
			}
			break;
		case "touch":
			if (target && other) {
				Touch (target, other);
				return;
			}
			break;
		case "hit":
			if (target && other) {
				Hit (target, other);
				return;
			}
			break;
		}
		Console.WriteLine ("cannot: " + line);
	}

	/// <summary>
	/// other's collider meets target's trigger.
	/// </summary>
	public static void Touch (GameObject target, GameObject other)
	{
		// Enter and Stay are both sent before a single frame, and no exit is ever sent;
		// DontRequireReceiver lets targets without these handlers ignore them.
		target.SendMessage ("OnTriggerEnter", other.GetComponent<Collider> (), SendMessageOptions.DontRequireReceiver);
		target.SendMessage ("OnTriggerStay", other.GetComponent<Collider> (), SendMessageOptions.DontRequireReceiver);
		Engine.Frame ();
	}

	public static void Hit (GameObject target, GameObject other)
	{
		// A frame runs between enter and exit, so an Update in that frame sees the contact: with
		// the Player as target, Controller_Drift finds Player.crashed true and drops the current
		// drift.
		target.SendMessage ("OnCollisionEnter", new Collision (other), SendMessageOptions.DontRequireReceiver);
		Engine.Frame ();
		target.SendMessage ("OnCollisionExit", new Collision (other), SendMessageOptions.DontRequireReceiver);
	}

	/// <summary>
	/// The loaded scene, the active objects, then each shown label and image.
	/// </summary>
	static void Show ()
	{
		// Prefabs are out of Engine.objects, so they are never listed; inactive objects are
		// skipped in both passes.
		Console.WriteLine ("in scene " + Engine.SceneName + ":");
		foreach (GameObject g in Engine.objects)
			if (g.activeInHierarchy)
				Console.Write (" " + g.name);
		Console.WriteLine ();
		foreach (GameObject g in Engine.objects)
			if (g.activeInHierarchy) {
				if (g.GetComponent<Text> () && g.GetComponent<Text> ().enabled)
					Console.WriteLine ("  " + g.name + ": " + g.GetComponent<Text> ().text);
				if (g.GetComponent<GUIText> () && g.GetComponent<GUIText> ().enabled)
					Console.WriteLine ("  " + g.name + ": " + g.GetComponent<GUIText> ().text);
				if (g.GetComponent<Image> () && g.GetComponent<Image> ().enabled && g.GetComponent<Image> ().sprite)
					Console.WriteLine ("  " + g.name + ": [" + g.GetComponent<Image> ().sprite + "]");
			}
	}
}
