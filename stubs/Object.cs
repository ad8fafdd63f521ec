// Stand-in for the Unity engine, which is a host that is not rebuilt: objects, components and the
// transform hierarchy, with only the members that src/ calls. Engine.cs runs them frame by frame.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public enum SendMessageOptions { RequireReceiver, DontRequireReceiver }
	public enum Space { World, Self }

	public class Object
	{
		string object_name;
		internal bool destroyed;

		public virtual string name { get { return object_name; } set { object_name = value; } }

		// As in Unity, a destroyed object compares equal to null and converts to false.
		public static bool operator == (Object a, Object b)
		{
			bool a_null = (object)a == null || a.destroyed;
			bool b_null = (object)b == null || b.destroyed;
			if (a_null || b_null)
				return a_null && b_null;
			return ReferenceEquals (a, b);
		}
		public static bool operator != (Object a, Object b) { return !(a == b); }
		public static implicit operator bool (Object o) { return o != null; }
		public override bool Equals (object other) { return this == other as Object; }
		public override int GetHashCode () { return base.GetHashCode (); }
		public override string ToString () { return name; }

		public static void Destroy (Object obj) { Engine.Destroy (obj, 0); }
		public static void Destroy (Object obj, float t) { Engine.Destroy (obj, t); }

		public static void DontDestroyOnLoad (Object obj)
		{
			// Unity only keeps root objects and warns for others. This sets the flag on any
			// object, parented or not, and a component stands for its GameObject.
			GameObject g = obj as GameObject ?? ((Component)obj).gameObject;
			g.keep = true;
		}

		public static T Instantiate<T> (T original) where T : Object
		{
			return (T)Engine.Clone (original);
		}

		public static T Instantiate<T> (T original, Vector3 position, Quaternion rotation) where T : Object
		{
			T clone = Instantiate (original);
			Transform t = clone is GameObject ? (clone as GameObject).transform : (clone as Component).transform;
			t.position = position;
			t.rotation = rotation;
			return clone;
		}
	}

	public sealed class GameObject : Object
	{
		internal List<Component> components = new List<Component> ();
		internal bool active_self = true;
		internal bool keep;
		public string tag = "Untagged";
		public Transform transform;

		/// <summary>
		/// Creates the object in the loaded scene; a RectTransform among the types replaces the
		/// Transform, as for UI objects.
		/// </summary>
		public GameObject (string name, params Type[] types)
		{
			this.name = name;
			transform = (Transform)AddComponent (Array.IndexOf (types, typeof (RectTransform)) >= 0 ? typeof (RectTransform) : typeof (Transform));
			foreach (Type type in types)
				if (!typeof (Transform).IsAssignableFrom (type))
					AddComponent (type);
			Engine.objects.Add (this);
		}

		public GameObject gameObject { get { return this; } }
		public bool activeSelf { get { return active_self; } }
		public bool activeInHierarchy { get { return active_self && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); } }

		/// <summary>
		/// Only the flag changes; unlike Unity, no OnEnable or OnDisable reaches the object's
		/// scripts.
		/// </summary>
		public void SetActive (bool value) { active_self = value; }

		public void SetActiveRecursively (bool value)
		{
			active_self = value;
			foreach (Transform child in transform.children)
				child.gameObject.SetActiveRecursively (value);
		}

		public Component AddComponent (Type type)
		{
			Component c = (Component)Activator.CreateInstance (type);
			c.gameObject = this;
			components.Add (c);
			return c;
		}

		public T GetComponent<T> () where T : Component
		{
			foreach (Component c in components)
				if (c is T)
					return (T)c;
			return null;
		}

		/// <summary>
		/// The first active object in the scene with exactly this name.
		/// </summary>
		public static GameObject Find (string name)
		{
			// Unity reads a name containing '/' as a path through the hierarchy; here the whole
			// string is compared against each name.
			foreach (GameObject g in Engine.objects)
				if (g.name == name && g.activeInHierarchy)
					return g;
			return null;
		}

		public void SendMessage (string method, SendMessageOptions options) { SendMessage (method, null, options); }

		/// <summary>
		/// Calls the method of that name on every script of the object.
		/// </summary>
		public void SendMessage (string method, object value = null, SendMessageOptions options = SendMessageOptions.RequireReceiver)
		{
			bool received = false;
			object result;
			foreach (Component c in components.ToArray ())
				if (c is MonoBehaviour && Engine.Call (c, method, value, out result))
					received = true;
			if (!received && options == SendMessageOptions.RequireReceiver)
				Engine.Error ("SendMessage " + method + " has no receiver on " + name);
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public string tag { get { return gameObject.tag; } set { gameObject.tag = value; } }
		public override string name { get { return gameObject.name; } set { gameObject.name = value; } }

		public T GetComponent<T> () where T : Component { return gameObject.GetComponent<T> (); }

		internal Component Copy (GameObject owner)
		{
			Component copy = (Component)MemberwiseClone ();
			copy.gameObject = owner;
			if (copy is MonoBehaviour)
				((MonoBehaviour)copy).started = false;
			return copy;
		}
	}

	public class Behaviour : Component
	{
		/// <summary>
		/// This is a plain flag here, whereas in Unity changing enabled also calls OnEnable or
		/// OnDisable.
		/// </summary>
		public bool enabled { get; set; } = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool started;

		public static void print (object message) { Console.WriteLine (message); }
	}

	/// <summary>
	/// Position and rotation follow the parent; a parent's scale does not reach its children here.
	/// </summary>
	public class Transform : Component
	{
		internal Vector3 local_position;
		internal Quaternion local_rotation = Quaternion.identity;
		public Vector3 localScale = Vector3.one;
		Transform parent_transform;
		internal List<Transform> children = new List<Transform> ();

		/// <summary>
		/// Setting it keeps the world position and rotation.
		/// </summary>
		public Transform parent
		{
			get { return parent_transform; }
			set
			{
				Vector3 p = position;
				Quaternion r = rotation;
				if (parent_transform != null)
					parent_transform.children.Remove (this);
				parent_transform = value;
				if (value != null)
					value.children.Add (this);
				position = p;
				rotation = r;
			}
		}

		public Vector3 position
		{
			get { return parent == null ? local_position : parent.position + parent.rotation * local_position; }
			set { local_position = parent == null ? value : Quaternion.Inverse (parent.rotation) * (value - parent.position); }
		}

		public Quaternion rotation
		{
			get { return parent == null ? local_rotation : parent.rotation * local_rotation; }
			set { local_rotation = parent == null ? value : Quaternion.Inverse (parent.rotation) * value; }
		}

		public Vector3 eulerAngles { get { return rotation.eulerAngles; } set { rotation = Quaternion.Euler (value); } }
		public Vector3 forward { get { return rotation * Vector3.forward; } }
		public int childCount { get { return children.Count; } }

		public Transform GetChild (int index) { return children[index]; }

		public void Translate (Vector3 translation, Space relativeTo = Space.Self)
		{
			position += relativeTo == Space.Self ? rotation * translation : translation;
		}

		public void Rotate (Vector3 eulers, Space relativeTo = Space.Self)
		{
			rotation = relativeTo == Space.Self ? rotation * Quaternion.Euler (eulers) : Quaternion.Euler (eulers) * rotation;
		}

		public void Rotate (float x, float y, float z, Space relativeTo = Space.Self) { Rotate (new Vector3 (x, y, z), relativeTo); }

		public void LookAt (Transform target)
		{
			if (target)
				rotation = Quaternion.LookRotation (target.position - position);
		}
	}

	public class RectTransform : Transform { }
}
