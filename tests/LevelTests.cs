/*
 * Plays the Level scene through Game.Play and checks road sections, traffic, drifting and its
 * multiplier, and the end of a level. It also covers the timer with its checkpoints, pickups and
 * the pause menu. State is read from the game's static fields, UI texts, the save and the output.
 * Loads counts "scene Level" lines in that output, so 2 means one reload after the first load.
 * Host.Touch reports a contact between two chosen objects.
 */
using System.Linq;
using UnityEngine;
using Xunit;

// Jobs 12 to 17: the road, drifting, the level's end, the timer, pickups and the pause.
public class LevelTests
{
	static int Loads (string scene) { return Game.output.ToString ().Split ('\n').Count (line => line == "scene " + scene); }
	/// <summary>
	/// The GameObject constructor appends to Engine.objects, so the last match is the most recently
	/// built object of that name.
	/// </summary>
	static GameObject Last (string name) { return Engine.objects.Last (g => g.name == name); }

	[Fact]
	public void Level_trigger_spawns_ahead_once_and_sideways_every_time ()
	{
		Game.Launch ();
		Game.Play ();
		Level_Trigger trigger = Game.Get<Level_Trigger> ("Level_Trigger");
		trigger.left = trigger.right = true;
		Game.Run ("touch Level_Trigger Player");
		Assert.Equal (4, Game.Count ("lev"));
		Game.Run ("touch Level_Trigger Player");
		Assert.Equal (6, Game.Count ("lev"));
		float[] x = Engine.objects.Where (g => g.name == "lev").Select (g => g.transform.position.x).ToArray ();
		float[] z = Engine.objects.Where (g => g.name == "lev").Select (g => g.transform.position.z).ToArray ();
		// Sections sit 100 apart: the start at the origin and one ahead at z 100. Each touch adds
		// a pair at x -100 and 100 with z 0, so the second pair repeats the first pair's spots.
		Assert.Equal (new float[] { 0, 0, -100, 100, -100, 100 }, x);
		Assert.Equal (new float[] { 0, 100, 0, 0, 0, 0 }, z);
	}

	[Fact]
	public void Level_check_removes_the_younger_of_two_overlapping_sections ()
	{
		Game.Launch ();
		Game.Play ("wait 1", "touch Level_Trigger Player");
		GameObject start = Game.Find ("Level_Check");
		Host.Touch (start, Last ("Level_Check"));
		Assert.Equal (1, Game.Count ("lev"));
		Game.Get<Level_Trigger> ("Level_Trigger").left = true;
		Game.Run ("touch Level_Trigger Player");
		// The arguments are swapped compared with the first case, yet the younger section still
		// goes. So age decides, not which check reports the contact.
		Host.Touch (Last ("Level_Check"), start);
		Assert.Equal (1, Game.Count ("lev"));
		Assert.NotNull (start);
	}

	[Fact]
	public void Traffic_spawns_at_its_creator_and_a_crash_removes_one_car ()
	{
		Game.Launch ();
		Game.Play ();
		Transform creator = Game.Find ("Vehicle_Creator_a").transform;
		Transform car = Game.Find ("car_a").transform.parent;
		Assert.Same (creator, car.parent);
		Assert.Equal (creator.position.y + 1.7f, car.position.y);
		// A young car removes itself, an old one the other car.
		Game.Run ("hit car_a car_b");
		Assert.Null (Game.Find ("car_a"));
		Assert.NotNull (Game.Find ("car_b"));
		// After 4.1 s car_b is old, so this time it removes the car it hits and stays.
		Game.Run ("wait 4.1", "touch Level_Trigger Player", "hit car_b car_a");
		Assert.Null (Game.Find ("car_a"));
		Assert.NotNull (Game.Find ("car_b"));
	}

	[Fact]
	public void Leaving_the_road_restarts_the_level ()
	{
		Game.Launch ();
		Game.Play ("touch SideLimits Player");
		Assert.Equal (2, Loads ("Level"));
	}

	[Fact]
	public void Drifting_raises_the_multiplier_and_a_finished_drift_adds_drift_times_it ()
	{
		Game.Launch ("played=1", "level=20");
		Game.Play ("drive 30 40", "wait 17.5");
		Assert.True (Controller_Drift.is_drifting);
		Assert.Equal ("X5", Game.Text ("Times"));
		float drift = Controller_Drift.drift;
		Assert.InRange (drift, 870, 880);
		// The label may trail the live drift by up to 1.
		Assert.InRange (float.Parse (Game.Text ("Drift")), drift - 1, drift);
		Game.Run ("drive 0 40", "wait 0.1");
		Assert.False (Controller_Drift.is_drifting);
		Assert.False (Game.Get<UnityEngine.UI.Text> ("Drift").enabled);
		// A drift of 875 at X5 gives a Drift_Total of 4375 once the drift ends.
		Assert.Equal (((int)(drift * 5)).ToString (), Game.Text ("Drift_Total"));
		Assert.True (Controller.can_play);
		// An empty bar loses one step from X5, then below X5 goes straight to X1.
		Game.Run ("wait 2.6");
		Assert.Equal (4, Controller_Times.times);
		Game.Run ("wait 2.6");
		Assert.Equal (1, Controller_Times.times);
	}

	[Fact]
	public void A_crash_loses_the_drift_and_empties_the_bar ()
	{
		Game.Launch ();
		Game.Play ("drive 30 40", "wait 2", "hit Player car_a");
		Assert.Equal (0, Controller_Drift.drift);
		Assert.Equal (0, Controller_Drift_Total.drift_total);
		Assert.Equal (0, Game.Find ("Drift_Bar").transform.localScale.x);
		// crashed is already back to false by the time the hit command returns.
		Assert.False (Player.crashed);
	}

	[Fact]
	public void Reaching_the_target_ends_the_level_pays_the_score_and_opens_the_table ()
	{
		Game.Launch ("played=1", "money=100", "record=500");
		Game.Play ("drive 30 40", "wait 6", "drive 0 40", "wait 0.1");
		Assert.False (Controller.can_play);
		Assert.Equal (2, PlayerPrefs.GetInt ("level"));
		Assert.Equal ("1600", Game.Text ("Total"));
		// The score of 1600 is added to the 100 coins, giving 1700. It also beats the record of
		// 500, which becomes 1600.
		Assert.Equal (1700, PlayerPrefs.GetInt ("money"));
		Assert.Equal ("1600", Game.Text ("Record"));
		Assert.Equal (1600, PlayerPrefs.GetInt ("record"));
		// The time left is shown multiplied by 100 with no decimals: 12.34 s shows as 1234.
		Assert.Equal ((Timer_Controller.time * 100).ToString ("f0"), Game.Text ("Time_Left"));
		Game.Run ("wait 1.1");
		Assert.NotNull (Game.Find ("Buttons"));
		Game.Run ("click Canvas_ScoreTable(Clone) Ranking", "click Canvas_ScoreTable(Clone) Leaderboard", "click Canvas_ScoreTable(Clone) Share");
		Assert.True (Game.Said ("leaderboard shown"));
		Assert.True (Game.Said ("share"));
		Game.Run ("click Canvas_ScoreTable(Clone) Restart");
		Assert.Equal (1, Game.Count ("Loading(Clone)"));
		Assert.Equal (0, Game.Count ("Loading_Next(Clone)"));
		Game.Run ("wait 1.1");
		Assert.Equal (2, Loads ("Level"));
		// After the reload, with level saved as 2, the minimum drift reads 800.
		Assert.Equal ("800", Game.Text ("Minimum_Drift"));
		Assert.True (Controller.can_play);
	}

	[Fact]
	public void Time_checkpoints_come_under_30_seconds_and_add_20 ()
	{
		Game.Launch ();
		Game.Play ("wait 29.5", "touch Level_Trigger Player");
		Assert.Equal ("30", Game.Text ("Timer"));
		// At this point the timer shows 30 and is not yet below it, so the touch adds no
		// checkpoint.
		Assert.Null (Game.Find ("CheckPoint_Time"));
		Game.Run ("wait 0.6");
		Host.Touch (Last ("Level_Trigger"), Game.Find ("Player"));
		Game.Run ("wait 0.1");
		Transform checkpoint = Game.Find ("CheckPoint_Time").transform;
		Assert.Same (checkpoint, Arrow.target);
		Assert.Equal (Quaternion.LookRotation (checkpoint.position - Game.Find ("Arrow").transform.position).eulerAngles, Game.Find ("Arrow").transform.eulerAngles);
		Transform place = Game.Find ("CheckPoint_Create_Position").transform;
		Game.Run ("touch Position_Find CheckPoint_Create_Position");
		// Only x and z are compared; the height is left out of the check.
		Assert.Equal (new[] { place.position.x, place.position.z }, new[] { checkpoint.parent.position.x, checkpoint.parent.position.z });
		float time = Timer_Controller.time;
		// Two physics steps in one frame: the checkpoint counts once.
		checkpoint.gameObject.SendMessage ("OnTriggerStay", Game.Get<Collider> ("Player"));
		Game.Run ("touch CheckPoint_Time Player");
		// 20 is added only once despite the two contacts, less one frame of countdown,
		// Engine.step, that the touch command runs.
		Assert.Equal (time + 20 - Engine.step, Timer_Controller.time, 3);
		Assert.Equal (1, Game.Count ("effect_time(Clone)"));
		Assert.Null (Game.Find ("CheckPoint_Time"));
	}

	[Fact]
	public void Time_running_out_restarts_the_level ()
	{
		Game.Launch ();
		Game.Play ("wait 59.7");
		Assert.Equal (1, Loads ("Level"));
		Game.Run ("wait 0.2");
		// The timer runs out between 59.7 and 59.9 s of extra waiting after the level's start
		// sequence.
		Assert.Equal (2, Loads ("Level"));
	}

	[Fact]
	public void Coins_score_100_passengers_walk_to_the_door_and_distance_counts_half_the_speed ()
	{
		Game.Launch ();
		Game.Play ("touch Coin Player");
		Assert.Equal ("100", Game.Text ("Score"));
		Assert.Equal (2, Game.Count ("Coin"));
		Vector3 passenger = Game.Find ("Passenger").transform.position;
		float distance = Distance_Controller.distance;
		Game.Run ("drive 0 20", "wait 1");
		Assert.Equal (passenger.z + 5, Game.Find ("Passenger").transform.position.z, 3);
		// At speed 20 for 1 s the distance grows by 10, half the speed, while the passenger walks
		// 5 along z.
		Assert.Equal (distance + 10, Distance_Controller.distance, 3);
		Game.Run ("touch Passenger Player");
		Assert.Null (Game.Find ("Passenger"));
	}

	[Fact]
	public void Pause_stops_time_once_and_play_resumes_the_count ()
	{
		Game.Launch ();
		Game.Play ("key Escape", "click Canvas_GamePlay Pause", "click Canvas_Pause_GamePlay Pause");
		// Three pause requests in a row, by key and by two buttons, still leave exactly one pause
		// menu.
		Assert.Equal (1, Game.Count ("Canvas_Pause(Clone)"));
		float time = Timer_Controller.time;
		Game.Run ("wait 1", "click Canvas_Pause(Clone) Settings");
		Assert.Equal (time, Timer_Controller.time);
		Assert.NotNull (Game.Find ("Canvas_Settings(Clone)"));
		Game.Run ("click Canvas_Pause(Clone) Play", "wait 1");
		Assert.Null (Game.Find ("Canvas_Pause(Clone)"));
		// After Play the timer counts again, losing 1 s in the 1 s wait.
		Assert.Equal (time - 1, Timer_Controller.time, 1);
		Game.Run ("click Canvas_GamePlay Siren");
		Assert.Equal (1, PlayerPrefs.GetInt ("siren"));
		Game.Run ("click Canvas_GamePlay Siren");
		Assert.Equal (0, PlayerPrefs.GetInt ("siren"));
	}

	[Fact]
	public void Pause_restart_reloads_the_level_and_main_menu_returns ()
	{
		Game.Launch ();
		Game.Play ("key Escape", "click Canvas_Pause(Clone) Restart", "wait 1.1");
		Assert.Equal (2, Loads ("Level"));
		Assert.Equal (1, Time.timeScale);
		Game.Run ("key Escape", "click Canvas_Pause(Clone) MainMenu");
		Assert.Equal ("MainMenu", Engine.SceneName);
	}
}
