// Stand-in for the Unity engine (not Unity's code): the host's part that runs the scripts. Scenes
// are registered by the host with the code that creates their objects; each frame calls Start once
// and then Update on every active script, resumes coroutines and applies Destroy and LoadLevel.
// What reaches a person (scenes, sounds, URLs, quit, print) is written to standard output.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		public const float step = 1 / 64f;

		public static List<GameObject> objects = new List<GameObject> ();
		public static List<string> errors = new List<string> ();
		public static bool quit;

		static List<KeyValuePair<string, Action>> scenes = new List<KeyValuePair<string, Action>> ();
		internal static int scene_index = -1;
		static int pending = -1;
		static List<KeyValuePair<Object, float>> destroys = new List<KeyValuePair<Object, float>> ();
		class Routine { public MonoBehaviour owner; public IEnumerator body; public float wake; }
		static List<Routine> routines = new List<Routine> ();

		/// <summary>
		/// Clears the objects, time, input, scenes and the loaded PlayerPrefs, as a new launch.
		/// </summary>
		public static void Reset ()
		{
			objects.Clear (); errors.Clear (); scenes.Clear (); destroys.Clear (); routines.Clear ();
			quit = false; scene_index = -1; pending = -1;
			Time.time = 0; Time.timeScale = 1;
			Input.keys.Clear (); Input.touches.Clear (); Input.mouse_button = false;
			PlayerPrefs.values = null;
		}

		public static void AddScene (string name, Action create) { scenes.Add (new KeyValuePair<string, Action> (name, create)); }

		public static string SceneName { get { return scenes[scene_index].Key; } }

		internal static int SceneIndex (string name) { return scenes.FindIndex (s => s.Key == name); }

		/// <summary>
		/// Loads a scene at once: every object not kept by DontDestroyOnLoad goes.
		/// </summary>
		public static void Load (int index)
		{
			pending = -1;
			if (index < 0 || index >= scenes.Count) {
				Error ("Level " + index + " is not in the build");
				return;
			}
			foreach (GameObject g in objects.ToArray ())
				if (!Root (g).keep)
					DestroyNow (g);
			scene_index = index;
			Console.WriteLine ("scene " + SceneName);
			scenes[index].Value ();
		}

		public static void Load (string name) { Load (SceneIndex (name)); }

		internal static void LoadLater (int index) { pending = index; }

		/// <summary>
		/// Takes a created object and its children out of the scene, as a prefab that is only
		/// instantiated.
		/// </summary>
		public static GameObject Prefab (GameObject g)
		{
			objects.Remove (g);
			foreach (Transform child in g.transform.children)
				Prefab (child.gameObject);
			return g;
		}

		public static void Wait (float seconds)
		{
			for (float t = 0; t < seconds && !quit; t += step)
				Frame ();
		}

		public static void Frame ()
		{
			foreach (GameObject g in objects.ToArray ())
				foreach (Component c in g.components.ToArray ())
					if (c is MonoBehaviour && !((MonoBehaviour)c).started && Runs (c)) {
						((MonoBehaviour)c).started = true;
						object result;
						if (Call (c, "Start", null, out result) && result is IEnumerator)
							Advance (new Routine { owner = (MonoBehaviour)c, body = (IEnumerator)result });
					}
			foreach (GameObject g in objects.ToArray ())
				foreach (Component c in g.components.ToArray ())
					if (c is MonoBehaviour && ((MonoBehaviour)c).started && Runs (c)) {
						object result;
						Call (c, "Update", null, out result);
					}
			Time.time += Time.deltaTime;
			foreach (Routine r in routines.ToArray ())
				if (!Runs (r.owner))
					routines.Remove (r);
				else if (Time.time >= r.wake) {
					routines.Remove (r);
					Advance (r);
				}
			foreach (KeyValuePair<Object, float> d in destroys.ToArray ())
				if (d.Value <= Time.time) {
					destroys.Remove (d);
					DestroyNow ((GameObject)d.Key);
				}
			if (pending >= 0)
				Load (pending);
		}

		static bool Runs (Component c)
		{
			return !c.gameObject.destroyed && ((Behaviour)c).enabled && c.gameObject.activeInHierarchy;
		}

		/// <summary>
		/// Runs a coroutine to its next yield; WaitForSeconds counts scaled time.
		/// </summary>
		static void Advance (Routine r)
		{
			try {
				if (!r.body.MoveNext ())
					return;
			} catch (Exception e) {
				Error (e.ToString ());
				return;
			}
			WaitForSeconds w = r.body.Current as WaitForSeconds;
			r.wake = Time.time + (w == null ? 0 : w.seconds);
			routines.Add (r);
		}

		/// <summary>
		/// Calls a script's method by name, as the engine and SendMessage do; false when it has none.
		/// </summary>
		internal static bool Call (Component c, string method, object value, out object result)
		{
			result = null;
			MethodInfo m = c.GetType ().GetMethod (method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (m == null)
				return false;
			try {
				result = m.Invoke (c, m.GetParameters ().Length == 0 ? null : new object[] { value });
			} catch (TargetInvocationException e) {
				Error (e.InnerException.ToString ());
			}
			return true;
		}

		public static void Error (string message)
		{
			errors.Add (message);
			Console.Error.WriteLine (message);
		}

		internal static void Destroy (Object obj, float t)
		{
			if (obj)
				destroys.Add (new KeyValuePair<Object, float> (obj, Time.time + t));
		}

		static GameObject Root (GameObject g) { return g.transform.parent == null ? g : Root (g.transform.parent.gameObject); }

		static void DestroyNow (GameObject g)
		{
			if (g.transform.parent != null)
				g.transform.parent.children.Remove (g.transform);
			Remove (g);
		}

		static void Remove (GameObject g)
		{
			g.destroyed = true;
			objects.Remove (g);
			foreach (Component c in g.components)
				c.destroyed = true;
			foreach (Transform child in g.transform.children)
				Remove (child.gameObject);
		}

		/// <summary>
		/// Copies the object with its children and components into the scene, named
		/// "name(Clone)"; references to parts of the copied object are pointed at their copies.
		/// </summary>
		internal static Object Clone (Object original)
		{
			GameObject source = original as GameObject ?? ((Component)original).gameObject;
			Dictionary<Object, Object> map = new Dictionary<Object, Object> ();
			GameObject copy = CloneTree (source, map);
			copy.name = source.name + "(Clone)";
			copy.transform.local_position = source.transform.position;
			copy.transform.local_rotation = source.transform.rotation;
			foreach (Object o in map.Values)
				if (o is MonoBehaviour)
					Remap ((Component)o, map);
			return map[original];
		}

		static GameObject CloneTree (GameObject source, Dictionary<Object, Object> map)
		{
			GameObject copy = new GameObject (source.name, source.transform.GetType ());
			copy.tag = source.tag;
			copy.active_self = source.active_self;
			copy.transform.local_position = source.transform.local_position;
			copy.transform.local_rotation = source.transform.local_rotation;
			copy.transform.localScale = source.transform.localScale;
			map[source] = copy;
			map[source.transform] = copy.transform;
			foreach (Component c in source.components)
				if (!(c is Transform)) {
					Component k = c.Copy (copy);
					copy.components.Add (k);
					map[c] = k;
				}
			foreach (Transform child in source.transform.children) {
				Transform t = CloneTree (child.gameObject, map).transform;
				Vector3 p = t.local_position;
				Quaternion r = t.local_rotation;
				t.parent = copy.transform;
				t.local_position = p;
				t.local_rotation = r;
			}
			return copy;
		}

		static void Remap (Component c, Dictionary<Object, Object> map)
		{
			for (Type type = c.GetType (); type.Assembly != typeof (Engine).Assembly; type = type.BaseType)
				foreach (FieldInfo f in type.GetFields (BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)) {
					object value = f.GetValue (c);
					Object mapped;
					if (value is Object && map.TryGetValue ((Object)value, out mapped))
						f.SetValue (c, mapped);
				}
		}
	}

	public static class Time
	{
		public static float timeScale = 1;
		public static float time;
		public static float deltaTime { get { return Engine.step * timeScale; } }
	}

	public class WaitForSeconds
	{
		internal float seconds;
		public WaitForSeconds (float seconds) { this.seconds = seconds; }
	}

	public static class Application
	{
		public static int loadedLevel { get { return Engine.scene_index; } }

		/// <summary>
		/// The scene changes at the end of the frame.
		/// </summary>
		public static void LoadLevel (int index) { Engine.LoadLater (index); }
		public static void LoadLevel (string name) { Engine.LoadLater (Engine.SceneIndex (name)); }

		public static void OpenURL (string url) { Console.WriteLine ("open URL " + url); }

		public static void Quit ()
		{
			Console.WriteLine ("quit");
			Engine.quit = true;
		}
	}

	public static class Screen
	{
		public static int width = 1280;
		public static int height = 800;
		public static int sleepTimeout;

		public static void SetResolution (int width, int height, bool fullscreen)
		{
			Screen.width = width;
			Screen.height = height;
		}
	}

	/// <summary>
	/// Saved as "key=value" lines in the file that the PLAYERPREFS environment variable names
	/// (playerprefs.txt in the working folder when it is unset).
	/// </summary>
	public static class PlayerPrefs
	{
		internal static Dictionary<string, int> values;

		static string Path { get { return Environment.GetEnvironmentVariable ("PLAYERPREFS") ?? "playerprefs.txt"; } }

		public static int GetInt (string key)
		{
			if (values == null) {
				values = new Dictionary<string, int> ();
				if (File.Exists (Path))
					foreach (string line in File.ReadAllLines (Path)) {
						string[] pair = line.Split ('=');
						values[pair[0]] = int.Parse (pair[1]);
					}
			}
			int value;
			return values.TryGetValue (key, out value) ? value : 0;
		}

		public static void SetInt (string key, int value)
		{
			GetInt (key);
			values[key] = value;
			List<string> lines = new List<string> ();
			foreach (KeyValuePair<string, int> pair in values)
				lines.Add (pair.Key + "=" + pair.Value);
			File.WriteAllLines (Path, lines);
		}
	}

	public enum KeyCode { None, Escape, Space, UpArrow, DownArrow }
	public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

	public struct Touch
	{
		public TouchPhase phase;
		public Vector2 deltaPosition;
	}

	/// <summary>
	/// The host sets keys (down for this frame), touches, the mouse position and its left button.
	/// </summary>
	public static class Input
	{
		public static HashSet<KeyCode> keys = new HashSet<KeyCode> ();
		public static List<Touch> touches = new List<Touch> ();
		public static bool mouse_button;
		public static Vector3 mousePosition;

		public static bool GetKeyDown (KeyCode key) { return keys.Contains (key); }
		public static bool GetKeyDown (string name) { return keys.Contains ((KeyCode)Enum.Parse (typeof (KeyCode), name, true)); }
		public static bool GetMouseButton (int button) { return button == 0 && mouse_button; }
		public static int touchCount { get { return touches.Count; } }
		public static Touch GetTouch (int index) { return touches[index]; }
	}
}
