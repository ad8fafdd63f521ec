/*
 * Small Unity behaviours for a driving game: timed self-destruction, spinning props, arrows aimed
 * at a shared target, placement snapping, coin and passenger pickups, vehicle collisions and
 * spawning, and gameplay UI. Components share state through static fields such as Arrow.target,
 * Score_Controller.score, Canvas_GamePlay.siren, Distance_Controller.distance and the Controller
 * pause flags. Several look up scene objects by name in Start ("Player", "Door",
 * "Audio_Controller"), so those objects must already exist. Pausing sets timeScale to zero, which
 * stops every deltaTime-driven rotation, movement and timer here.
 */
using System;
using System.Collections;
using GameObject = UnityEngine.GameObject;
using Component = UnityEngine.Component;
using Vector3 = UnityEngine.Vector3;
using SendMessageOptions = UnityEngine.SendMessageOptions;
using Collider = UnityEngine.Collider;
using Transform = UnityEngine.Transform;
using Rigidbody = UnityEngine.Rigidbody;
using Behaviour = UnityEngine.Behaviour;
using Text = UnityEngine.UI.Text;
using Object = UnityEngine.Object;
using Time = UnityEngine.Time;
using Collision = UnityEngine.Collision;
using AudioSource = UnityEngine.AudioSource;
using KeyCode = UnityEngine.KeyCode;
using PlayerPrefs = UnityEngine.PlayerPrefs;
using Random = UnityEngine.Random;
using WaitForSeconds = UnityEngine.WaitForSeconds;
using Input = UnityEngine.Input;

[Serializable]
public class Destroy_AfterTime : UnityEngine.MonoBehaviour {
	public float time = 1f;
	/// <summary>
	/// Unity runs an IEnumerator Start as a coroutine; WaitForSeconds counts scaled time, so a
	/// pause delays the destruction.
	/// </summary>
	public virtual IEnumerator Start() {
		yield return new WaitForSeconds(time);
		Destroy(gameObject);
	}
}

[Serializable]
public class RotateObjects : UnityEngine.MonoBehaviour {
	/// <summary>
	/// Only the exact strings "X", "Y" or "Z" rotate anything; any other value, null included,
	/// leaves the object still.
	/// </summary>
	public string angle;
	public int rotationSpeed = 160;
	public virtual void Update() {
		if (angle == "X") {
			// rotationSpeed is in degrees per second: at 160 and 60 frames per second this adds
			// about 2.67 degrees per frame.
			float currentVel = this.transform.eulerAngles.x + (rotationSpeed * Time.deltaTime);
			var newAngle = this.transform.eulerAngles;
			newAngle.x = currentVel;
			this.transform.eulerAngles = newAngle;
		}
		if (angle == "Y") {
			float currentVel = this.transform.eulerAngles.y + (rotationSpeed * Time.deltaTime);
			var newAngle = this.transform.eulerAngles;
			newAngle.y = currentVel;
			this.transform.eulerAngles = newAngle;
		}
		if (angle == "Z") {
			float currentVel = this.transform.eulerAngles.z + (rotationSpeed * Time.deltaTime);
			var newAngle = this.transform.eulerAngles;
			newAngle.z = currentVel;
			this.transform.eulerAngles = newAngle;
		}

	}
}

[Serializable]
public class Arrow : UnityEngine.MonoBehaviour {
	/// <summary>
	/// Static, so setting it once redirects every Arrow at the same time.
	/// </summary>
	[NonSerialized]
	public static Transform target;
	public virtual void Update() {
		this.transform.LookAt(target);
	}
}

[Serializable]
public class Position_Find : UnityEngine.MonoBehaviour {
	/// <summary>
	/// Moves the parent to the checkpoint's x and z while keeping its own height, then removes this
	/// helper so the snap happens once.
	/// </summary>
	public virtual void OnTriggerStay(Collider other) {
		if (other.transform.name == "CheckPoint_Create_Position") {
			this.transform.parent.transform.position = new Vector3(other.transform.position.x, this.transform.parent.transform.position.y, other.transform.position.z);	
			Destroy(this.gameObject);
		}
	}
}

[Serializable]
public class Coins_Creator : UnityEngine.MonoBehaviour {
	public GameObject coins_set;
	public virtual void Start() {
		// The spawned set is not parented to this object, so it stays where it was placed.
		GameObject newSet = Instantiate(coins_set);
		newSet.transform.position = this.transform.position;	
	}
}

[Serializable]
public class Coins_Trigger : UnityEngine.MonoBehaviour {
	public GameObject effect_score;
	public virtual void Start() {
	}
	public virtual void OnTriggerEnter(Collider other) {
		if (other.transform.tag == "Player") {
			// Each coin adds 100; destroying it in the same call stops further triggers from
			// counting it again.
			Score_Controller.score += 100;
			Instantiate(effect_score);
			Destroy(this.gameObject);
		}
	}
	public virtual void Update() {
	}
}

[Serializable]
public class Passenger : UnityEngine.MonoBehaviour {
	public Transform target;
	private float speed = 5f;
	public virtual void Start() {
		// The door is looked up once; Update then faces it and moves toward it at 5 units per
		// second.
		target = GameObject.Find("Door").transform;
	}
	public virtual void OnTriggerStay(Collider other) {
		if (other.transform.tag == "Player")
			Destroy(this.gameObject);
	}
	public virtual void Update() {
		this.transform.LookAt(target);	
		float step = speed * Time.deltaTime;
		this.transform.position = Vector3.MoveTowards(this.transform.position, target.position, step);
	}
}

[Serializable]
public class RoadBlocks : UnityEngine.MonoBehaviour {
}

[Serializable]
public class Vehicle : UnityEngine.MonoBehaviour {
	/// <summary>
	/// count grows by 10 per second, so it passes 40 after about 4 seconds alive.
	/// </summary>
	public float count;
	public virtual void Start() {
		count = 0;
	}
	public virtual void Update() {
		count = count + (10 * Time.deltaTime);
	}
	public virtual void OnCollisionEnter(Collision collision) {
		if (collision.gameObject.tag == "vehicle") {
			// An older vehicle destroys the other vehicle's parent, a younger one its own parent;
			// both vehicles receive this callback, so the result depends on each one's age.
			if (count > 40) {
				Destroy(collision.transform.parent.gameObject);
			}
			else {
				Destroy(this.transform.parent.gameObject);
			}
		}
	}
}

[Serializable]
public class Vehicle_Creator : UnityEngine.MonoBehaviour {
	public Transform[] @object;
	public int object_qty = 1;
	public int created;
	public virtual void Start() {
		// Only the first existing child is removed before a new vehicle is spawned.
		if (this.transform.childCount > 0) {
			Transform delete = this.transform.GetChild(0);
			Destroy(delete.gameObject);
		}
		created = 1;
		// The integer Random.Range excludes its upper bound, so indices run from 0 to object_qty -
		// 1.
		Transform newCar = Instantiate(@object[Random.Range(0, object_qty)]);
		newCar.name = newCar.name.Replace("city", "cityclone");
		// Taken together, these three assignments give the spawner's x and z and the spawner's
		// height plus 1.7.
		newCar.transform.position = new Vector3(this.transform.position.x, newCar.transform.position.y, this.transform.position.z);
		newCar.transform.position = new Vector3(newCar.transform.position.x, this.transform.position.y + 1.7f, newCar.transform.position.z);
		newCar.transform.position = new Vector3(newCar.transform.position.x, newCar.transform.position.y, this.transform.position.z);
		newCar.transform.rotation = this.transform.rotation;
		// Parenting lets a later Start find and remove this vehicle as child 0.
		newCar.transform.parent = this.transform;
	}
}

[Serializable]
public class Canvas_GamePlay : UnityEngine.MonoBehaviour {
	public GameObject pause;
	public GameObject player;
	[NonSerialized]
	public static int siren;

	public virtual void Start() {
		player = GameObject.Find("Player");
		// An unset key reads as 0.
		siren = PlayerPrefs.GetInt("siren");
	}
	public virtual void Pause() {
		// The guard keeps repeated presses from stacking pause menus.
		if (Controller.paused == false) {
			GameObject.Find("Audio_Controller").SendMessage("Audio_Click", SendMessageOptions.DontRequireReceiver);
			Time.timeScale = 0;
			player.GetComponent<AudioSource>().Stop();
			Controller.paused = true;
			Controller.can_play = false;
			Instantiate(pause);
		}
	}
	/// <summary>
	/// Toggles between 0 and 1 and saves the value at once.
	/// </summary>
	public virtual void Siren() {
		if (siren == 0)
			siren = 1;
		else
			siren = 0;
		PlayerPrefs.SetInt("siren", siren);
	}
	public virtual void Update() {
		if (Input.GetKeyDown(KeyCode.Escape)) {
			Pause();
		}
	}
}

[Serializable]
public class Distance_Controller : UnityEngine.MonoBehaviour {
	[NonSerialized]
	public static float distance;
	public GameObject player;
	public virtual void Start() {
		player = GameObject.Find("Player");
	}
	public virtual void Update() {
		if (Controller.can_play) {
			// Adds half the distance travelled this frame, and only while play is allowed.
			distance += player.GetComponent<Rigidbody>().velocity.magnitude * Time.deltaTime / 2;
		}
		// The label refreshes even while play is stopped and shows no decimals.
		GetComponent<Text>().text = distance.ToString("f0");
	}
}
