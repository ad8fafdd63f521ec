// Stand-in for the Unity engine's components (not Unity's code), as plain as their callers need:
// sound is written to standard output, physics contacts are delivered by the host, and a ray from
// the camera meets a flat ground at y = 0.
using System;

namespace UnityEngine
{
	public class Rigidbody : Component
	{
		public Vector3 velocity;
	}

	public class Collider : Component { }

	public class Collision
	{
		public GameObject gameObject;
		public Collision (GameObject other) { gameObject = other; }
		public Transform transform { get { return gameObject.transform; } }
	}

	public class AudioClip : Object
	{
		public AudioClip (string name) { this.name = name; }
	}

	public class Sprite : Object
	{
		public Sprite (string name) { this.name = name; }
	}

	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public bool isPlaying;

		public void Play ()
		{
			isPlaying = true;
			Console.WriteLine (name + ": play " + clip);
		}

		public void Stop ()
		{
			isPlaying = false;
			Console.WriteLine (name + ": stop " + clip);
		}

		public void PlayOneShot (AudioClip clip) { Console.WriteLine ("sound " + clip); }
	}

	public struct Ray
	{
		public Vector3 origin, direction;
	}

	public struct RaycastHit
	{
		public Vector3 point;
	}

	/// <summary>
	/// A camera whose screen is 0.05 units a pixel, centred on it.
	/// </summary>
	public class Camera : Behaviour
	{
		public static Camera main
		{
			get
			{
				foreach (GameObject g in Engine.objects)
					if (g.tag == "MainCamera" && g.activeInHierarchy && g.GetComponent<Camera> ())
						return g.GetComponent<Camera> ();
				return null;
			}
		}

		public Ray ScreenPointToRay (Vector3 position)
		{
			Vector3 offset = new Vector3 (position.x - Screen.width / 2, position.y - Screen.height / 2, 0) * 0.05f;
			return new Ray { origin = transform.position + transform.rotation * offset, direction = transform.forward };
		}
	}

	public static class Physics
	{
		public static bool Raycast (Ray ray, out RaycastHit hit)
		{
			hit = new RaycastHit ();
			if (ray.direction.y >= 0)
				return false;
			hit.point = ray.origin + ray.direction * (-ray.origin.y / ray.direction.y);
			return true;
		}
	}

	public class GUIText : Behaviour
	{
		public string text;
	}

	public class ParticleEmitter : Component
	{
		public float minSize = 1, maxSize = 1, angularVelocity, rndAngularVelocity;
		public Vector3 worldVelocity, localVelocity, rndVelocity;
	}
}

namespace UnityEngine.UI
{
	public class Text : Behaviour
	{
		public string text;
	}

	public class Image : Behaviour
	{
		public Sprite sprite;
	}
}
