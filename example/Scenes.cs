// The game's scenes, created in code as the engine would load them (art is blank): every script of
// src/ placed where the game uses it, under the names and tags that the scripts look up.
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Object = UnityEngine.Object;

public static class Scenes
{
	/// <summary>
	/// The order sets the build indices, from Splash at 0 to Raycast at 4; Load(0) and
	/// Application.loadedLevel depend on it.
	/// </summary>
	public static void Register ()
	{
		Engine.AddScene ("Splash", Splash);
		Engine.AddScene ("MainMenu", MainMenu);
		Engine.AddScene ("Garage", Garage);
		Engine.AddScene ("Level", Level);
		Engine.AddScene ("Raycast", Placement);
	}

	static GameObject Make (string name, Transform parent, params Type[] types)
	{
		GameObject g = new GameObject (name, types);
		g.transform.parent = parent;
		return g;
	}

	static T Add<T> (string name, Transform parent, params Type[] more) where T : Component
	{
		// T is added last, after the extra types, and GetComponent returns that T.
		return Make (name, parent, more.Append (typeof (T)).ToArray ()).GetComponent<T> ();
	}

	static T Label<T> (string name, Transform parent) where T : Component
	{
		// RectTransform and Text go on before the label script, so the script finds its Text when
		// it starts.
		return Add<T> (name, parent, typeof (RectTransform), typeof (Text));
	}

	/// <summary>
	/// Made a prefab, so it does not run until it is instantiated; the copy then loads the level
	/// after its time, which is 1 s by default.
	/// </summary>
	static GameObject Loader (string level)
	{
		Loading loading = Add<Loading> ("Loading", null);
		loading.level_name = level;
		return Engine.Prefab (loading.gameObject);
	}

	static Button_Music Music (Transform parent)
	{
		Button_Music music = Add<Button_Music> ("Button_Music", parent, typeof (Image));
		music.button_true = new Sprite ("music_on");
		music.button_false = new Sprite ("music_off");
		return music;
	}

	// 0: the Controller starts the program; it, the sounds, the ads and the leaderboard stay.
	static void Splash ()
	{
		// The Controller's AudioSource gets the music clip.
		Add<Controller> ("Controller", null, typeof (AudioSource)).GetComponent<AudioSource> ().clip = new AudioClip ("music");
		Audio_Controller audio = Add<Audio_Controller> ("Audio_Controller", null, typeof (AudioSource));
		// Every public field gets a clip named after it, so a new field needs no change here; a
		// public field of another type would make SetValue throw.
		foreach (var clip in typeof (Audio_Controller).GetFields ())
			clip.SetValue (audio, new AudioClip (clip.Name));
		// Kept by DontDestroyOnLoad, so Engine.Load skips these roots on every later scene change.
		Object.DontDestroyOnLoad (new GameObject ("HeyZap", typeof (HeyZap_Ads)));
		Object.DontDestroyOnLoad (new GameObject ("GPGS", typeof (GPGS_Leaderboard)));
	}

	static void MainMenu ()
	{
		Canvas_Main_Menu menu = Add<Canvas_Main_Menu> ("Canvas_Main_Menu", null);
		Transform ui = menu.transform;
		Label<Controller_Money> ("Money", ui);
		Label<Controller_Record> ("Record", ui);
		Label<Controller_Level> ("Level", ui);
		Music (ui);
		Add<Button_Rate> ("Button_Rate", ui, typeof (Image)).package_name = "com.example.game";
		Add<Button_MoreGames> ("Button_MoreGames", ui, typeof (Image));
		Add<Star_Rotate> ("Star", ui, typeof (RectTransform), typeof (Image));
		// Prefab recurses into children, so Offer_Star leaves the scene with its canvas, and
		// Button_Gift holds the whole tree.
		Canvas_SpecialOffer gift = Add<Canvas_SpecialOffer> ("Canvas_SpecialOffer", null);
		Add<Special_Offer_Star_Rotate> ("Offer_Star", gift.transform, typeof (RectTransform), typeof (Image));
		Add<Button_Gift> ("Button_Gift", ui, typeof (Image)).gift = Engine.Prefab (gift.gameObject);
		// Canvas_Main_Menu instantiates this when Escape is pressed while no popup is open.
		menu.rate = Engine.Prefab (new GameObject ("Canvas_Rate", typeof (Canvas_Rate)));
		// The Play button shows this loader.
		Loading play = Add<Loading> ("Loading", ui);
		play.level_name = "Garage";
		// Inactive, so Frame neither starts nor updates it until something activates it, for
		// example the host's "open Loading".
		play.gameObject.SetActive (false);
	}

	// The vehicle panel a, the locker panels b to e, the buy button and the turning view.
	static void Garage ()
	{
		Canvas_Garage garage = Add<Canvas_Garage> ("Canvas_Garage", null);
		Transform ui = garage.transform;
		// Plain objects with an Image or Text and no script.
		foreach (string name in new[] { "Button_Next", "Button_item_b", "Button_item_c" })
			Make (name, ui, typeof (Image));
		Make ("Price", ui, typeof (Text));
		Add<Button_item_a_buy> ("Button_item_a_buy", ui, typeof (Image)).shop = Engine.Prefab (new GameObject ("Canvas_Shop", typeof (Canvas_Shop)));
		garage.menu_next = Loader ("Level");

		Transform vehicles = new GameObject ("menu_item_a").transform;
		// Stays in the scene at the root, while its fields point at the eight model prefabs.
		Item_a_Creator shown = Add<Item_a_Creator> ("Item_a_Update", null);
		for (int i = 1; i <= 8; i++) {
			// Buttons 1 to 8 carry their number in item_a; each model has a child named Player.
			Add<Button_item_a> ("Button_item_a_0" + i, vehicles, typeof (Image)).item_a = i;
			GameObject model = new GameObject ("item_a_0" + i);
			Make ("Player", model.transform);
			// The field name has to match "item_a_0" + i; otherwise GetField returns null and
			// SetValue throws.
			typeof (Item_a_Creator).GetField ("item_a_0" + i).SetValue (shown, Engine.Prefab (model));
		}
		garage.menu_item_a = Engine.Prefab (vehicles.gameObject);

		// Four panels, b to e, hold five lockers each, numbered p*5+i: panel c, with p = 1, holds
		// lockers 06 to 10. The panel's name is also the Canvas_Garage field it fills.
		for (int p = 0; p < 4; p++) {
			Transform panel = new GameObject ("menu_item_" + "bcde"[p]).transform;
			for (int i = 1; i <= 5; i++)
				Add<Button_Locker_item_a> ("Locker_item_a_" + (p * 5 + i).ToString ("00"), panel, typeof (Image)).locker_item_a = p * 5 + i;
			typeof (Canvas_Garage).GetField (panel.name).SetValue (garage, Engine.Prefab (panel.gameObject));
		}

		Camera_Touch view = Add<Camera_Touch> ("Garage_View", null);
		view.angle = "Y";
		view.rotationSpeed = 10;
	}

	/// <summary>
	/// Set in Level and read by Section, so they must be assigned before the first Section call;
	/// they keep their values across scene loads until Level runs again.
	/// </summary>
	static GameObject coins, checkpoints, car_a, car_b;

	static void Level ()
	{
		GameObject player = new GameObject ("Player", typeof (Rigidbody), typeof (AudioSource), typeof (Collider), typeof (Player));
		player.tag = "Player";
		player.GetComponent<AudioSource> ().clip = new AudioClip ("engine");

		// The pause canvas gets a Level loader and a settings prefab with a music button, and is
		// then made a prefab itself; the HUD and Canvas_Pause_GamePlay both hold that prefab.
		GameObject pause = new GameObject ("Canvas_Pause", typeof (Canvas_Pause));
		pause.GetComponent<Canvas_Pause> ().loading = Loader ("Level");
		GameObject settings = new GameObject ("Canvas_Settings");
		Music (settings.transform);
		pause.GetComponent<Canvas_Pause> ().settings = Engine.Prefab (settings);
		Engine.Prefab (pause);

		Canvas_GamePlay hud = Add<Canvas_GamePlay> ("Canvas_GamePlay", null);
		hud.pause = pause;
		Add<Canvas_Pause_GamePlay> ("Canvas_Pause_GamePlay", null).pause = pause;
		Transform ui = hud.transform;
		Label<Timer_Controller> ("Timer", ui);
		Label<Distance_Controller> ("Distance", ui);
		Label<Score_Controller> ("Score", ui);
		Label<Controller_Drift_Center> ("Drift", ui);
		Label<Controller_Drift_Total> ("Drift_Total", ui);
		Label<Controller_Times> ("Times", ui);
		Label<Controller_Minimum_Drift> ("Minimum_Drift", ui);
		Label<Controller_Level> ("Level", ui);
		Label<Record_Controller> ("Record", ui);
		Label<Controller_Money> ("Money", ui);
		// An x scale of 0 starts the drift bar empty.
		Add<Controller_Drift_Bar> ("Drift_Bar", ui, typeof (RectTransform), typeof (Image)).transform.localScale = new Vector3 (0, 1, 1);
		Add<Arrow> ("Arrow", ui);
		Add<Controller_Drift> ("Controller_Drift", null).score_table = ScoreTable ();

		// Door and Passenger sit at known places for the host's touch and hit commands.
		Make ("Door", null, typeof (Collider)).transform.position = new Vector3 (5, 0, 20);
		Add<Passenger> ("Passenger", null, typeof (Collider)).transform.position = new Vector3 (5, 0, 0);

		// The scale effect lasts 0.1 + 0.2 + 0.3 + 0.2 = 0.8 s. It is made a prefab so the coins
		// can share it: Clone remaps only references inside the copied tree, so a coin's copy
		// still points at this prefab.
		GameObject effect_score = Engine.Prefab (new GameObject ("effect_score", typeof (moveThis), typeof (scaleThisTimed), typeof (destroyThisTimed)));
		scaleThisTimed grow = effect_score.GetComponent<scaleThisTimed> ();
		grow.scale = 1; grow.delayBeforeBegin = 0.1f; grow.scaleUpTime = 0.2f; grow.remainScaled = 0.3f; grow.scaleDownTime = 0.2f;
		coins = new GameObject ("coins_set");
		for (int i = 1; i <= 3; i++) {
			Coins_Trigger coin = Add<Coins_Trigger> ("Coin", coins.transform, typeof (Collider), typeof (RotateObjects));
			coin.transform.position = new Vector3 (0, 0, i * 10);
			coin.effect_score = effect_score;
			coin.GetComponent<RotateObjects> ().angle = "Y";
		}
		Engine.Prefab (coins);

		CheckPoint_Time_Trigger checkpoint = Add<CheckPoint_Time_Trigger> ("CheckPoint", null, typeof (Collider), typeof (rotateThis));
		checkpoint.effect = Engine.Prefab (new GameObject ("effect_time", typeof (moveThisAdvanced), typeof (ParticleEmitter), typeof (ParticleScale), typeof (Destroy_AfterTime)));
		checkpoint.effect.GetComponent<ParticleScale> ().particleScale = 2;
		checkpoints = new GameObject ("checkpoint_time_set");
		checkpoint.transform.parent = checkpoints.transform;
		Make ("Position_Find", checkpoints.transform, typeof (Collider), typeof (Position_Find));
		Engine.Prefab (checkpoints);

		// Built before the sections, because Section reads car_a and car_b.
		car_a = Car ("city_car_a", "car_a");
		car_b = Car ("city_car_b", "car_b");
		// Only the cross has side limits on both sides. Each section is made a prefab, and its
		// trigger lists the other two: road_a offers road_b and the cross. ToArray evaluates Where
		// at once, so the lambda sees the current i.
		GameObject[] sections = { Section ("city_road_a", false), Section ("city_road_b", false), Section ("city_cross", true) };
		for (int i = 0; i < 3; i++) {
			Engine.Prefab (sections[i]);
			sections[i].Trigger ().level = sections.Where ((s, k) => k != i).ToArray ();
		}
		// The start section stays in the scene and offers only the two straight roads.
		Section ("city_start", false).Trigger ().level = sections.Take (2).ToArray ();
	}

	/// <summary>
	/// Child 0 is the Level_Trigger, because Section adds it first.
	/// </summary>
	static Level_Trigger Trigger (this GameObject section) { return section.transform.GetChild (0).GetComponent<Level_Trigger> (); }

	static GameObject Car (string name, string body)
	{
		GameObject car = new GameObject (name);
		Make (body, car.transform, typeof (Collider), typeof (Vehicle)).tag = "vehicle";
		return Engine.Prefab (car);
	}

	// A road section: the trigger that spawns the next ones, the overlap check, the side limits,
	// the checkpoint place, traffic, coins and time checkpoints.
	static GameObject Section (string name, bool sides)
	{
		Transform section = new GameObject (name, typeof (RoadBlocks)).transform;
		Level_Trigger trigger = Add<Level_Trigger> ("Level_Trigger", section, typeof (Collider));
		trigger.distance = 100;
		trigger.level_qty = 2;
		trigger.left = trigger.right = sides;
		Make ("Level_Check", section, typeof (Collider), typeof (Level_Check)).tag = "level_check";
		Make ("SideLimits", section, typeof (Collider), typeof (SideLimits));
		// Placed 50 units ahead of the section and 3 to the side.
		Make ("CheckPoint_Create_Position", section, typeof (Collider)).transform.position = section.position + new Vector3 (3, 0, 50);
		Add<Coins_Creator> ("Coins_Creator", section).coins_set = coins;
		Add<CheckPoint_Time_Creator> ("CheckPoint_Time_Creator", section).checkpoint_time_set = checkpoints;
		// Each creator spawns one car type, taken from the prefab's root.
		Add<Vehicle_Creator> ("Vehicle_Creator_a", section).@object = new[] { car_a.transform };
		Add<Vehicle_Creator> ("Vehicle_Creator_b", section).@object = new[] { car_b.transform };
		return section.gameObject;
	}

	static GameObject ScoreTable ()
	{
		Canvas_ScoreTable table = Add<Canvas_ScoreTable> ("Canvas_ScoreTable", null, typeof (activateWithDelay));
		// Both loaders reload Level; the second is renamed so the two can be told apart by name.
		table.loading = Loader ("Level");
		table.next = Loader ("Level");
		table.next.name = "Loading_Next";
		Label<ScoreTable_Total> ("Total", table.transform);
		Label<Time_Left_Controller> ("Time_Left", table.transform);
		Label<Controller_Record> ("Record", table.transform);
		GameObject buttons = Make ("Buttons", table.transform);
		buttons.SetActive (false);
		// Buttons is inside the table's tree, so an instantiated table's activateWithDelay is
		// remapped to the copy's Buttons and turns it on after 1 s.
		table.GetComponent<activateWithDelay> ().activateThis = buttons;
		table.GetComponent<activateWithDelay> ().delay = 1;
		return Engine.Prefab (table.gameObject);
	}

	// The placement tool: a camera looking down at the ground, a marker and three prefabs.
	static void Placement ()
	{
		// Tagged MainCamera so Camera.main finds it. Ten units up and turned 90° about x, it looks
		// straight down, so a ray from the screen centre meets the ground at (0, 0, 0). At 0.05
		// units per pixel, "mouse 740 400" on the 1280-wide screen is 100 pixels right of centre
		// and hits 5 units along x.
		GameObject camera = new GameObject ("Main Camera", typeof (Camera));
		camera.tag = "MainCamera";
		camera.transform.position = new Vector3 (0, 10, 0);
		camera.transform.eulerAngles = new Vector3 (90, 0, 0);
		Raycast raycast = Add<Raycast> ("Raycast", null);
		raycast.moveThis = new GameObject ("Marker");
		// A GUIText, so Show prints what the script writes here.
		raycast.writeThis = Add<GUIText> ("Selection", null);
		raycast.createThis = new[] { new GameObject ("Block"), new GameObject ("Ramp"), new GameObject ("Cone") };
		foreach (GameObject prefab in raycast.createThis)
			Engine.Prefab (prefab);
	}
}
