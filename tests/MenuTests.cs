/*
 * Drives the game through the scripted Game harness and checks what the player would see. Launch
 * seeds saved preferences from key=value strings, Run feeds commands such as waits, clicks and key
 * presses, and Relaunch starts again from whatever was saved. Assertions read the scene name,
 * Controller and Canvas_Main_Menu statics, UI text and sprites, and log lines matched with
 * Game.Said. Most tests wait just past the 4 second splash before using the main menu.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// Jobs 1 to 7, 18 and 21: launch, main menu, popups, purchases, labels and sounds.
public class MenuTests
{
	[Fact]
	public void Launch_loads_the_save_and_opens_the_main_menu_after_4_seconds ()
	{
		Game.Launch ("played=1", "money=1234", "level=3", "player_object=5", "player_object_05=1", "player_object_02_item_c=1");
		// Waiting 3.9 and then 0.1 brackets the boundary: the splash is still showing at 3.9
		// seconds and the main menu has loaded by 4.0.
		Game.Run ("wait 3.9");
		Assert.Equal ("Splash", Engine.SceneName);
		Game.Run ("wait 0.1");
		Assert.Equal ("MainMenu", Engine.SceneName);
		Assert.NotNull (Game.Find ("Controller"));
		Assert.Equal (5, Controller.player_object);
		Assert.Equal (1, Controller.player_object_05);
		Assert.Equal (1, Controller.player_object_02_item_c);
		Assert.Equal ("1234", Game.Text ("Money"));
		Assert.Equal ("3", Game.Text ("Level"));
	}

	[Fact]
	public void First_launch_coins_are_kept_on_the_next_launch ()
	{
		Game.Launch ();
		Game.Run ("wait 4.1");
		// With no seeded preferences this is a first launch, which starts at 20000; the relaunch
		// must show the same amount, neither reset nor granted twice.
		Assert.Equal ("20000", Game.Text ("Money"));
		Game.Relaunch ();
		Game.Run ("wait 4.1");
		Assert.Equal ("20000", Game.Text ("Money"));
	}

	[Fact]
	public void Music_button_stops_and_plays_the_music_and_the_setting_is_read_back ()
	{
		Game.Launch ();
		Game.Run ("wait 4.1");
		Assert.True (Game.Get<AudioSource> ("Controller").isPlaying);
		Game.Run ("click Button_Music Button");
		Assert.False (Game.Get<AudioSource> ("Controller").isPlaying);
		// The button sprite tracks the music state, and after the relaunch it must still read
		// music_off, so the setting is saved.
		Assert.Equal ("music_off", Game.Get<Image> ("Button_Music").sprite.name);
		Game.Relaunch ();
		Game.Run ("wait 4.1");
		Assert.Equal ("music_off", Game.Get<Image> ("Button_Music").sprite.name);
		Game.Run ("click Button_Music Button");
		Assert.True (Game.Get<AudioSource> ("Controller").isPlaying);
		Assert.Equal ("music_on", Game.Get<Image> ("Button_Music").sprite.name);
	}

	[Fact]
	public void Escape_asks_to_rate_which_opens_the_store_and_close_quits ()
	{
		Game.Launch ();
		// Without rated seeded, Escape spawns a Canvas_Rate clone; Rate opens the store page and
		// saves rated=1 without quitting, and only Close quits.
		Game.Run ("wait 4.1", "key Escape", "wait 0.1", "click Canvas_Rate(Clone) Rate");
		Assert.True (Game.Said ("open URL market://details?id="));
		Assert.Equal (1, PlayerPrefs.GetInt ("rated"));
		Assert.False (Engine.quit);
		Game.Run ("click Canvas_Rate(Clone) Close");
		Assert.True (Engine.quit);
	}

	[Fact]
	public void Escape_closes_an_open_popup_only_and_a_player_who_rated_quits_at_once ()
	{
		Game.Launch ("played=1", "rated=1");
		// With a popup open, Escape only closes it and returns canvas_layer to 0; because rated is
		// 1, no rate popup appears.
		Game.Run ("wait 4.1", "click Button_Gift Button", "key Escape");
		Assert.Null (Game.Find ("Gift"));
		Assert.Equal (0, Canvas_Main_Menu.canvas_layer);
		Assert.Equal (0, Game.Count ("Canvas_Rate(Clone)"));
		// A second Escape with nothing open quits directly.
		Game.Run ("key Escape", "wait 0.1");
		Assert.True (Engine.quit);
	}

	[Fact]
	public void Rate_and_more_games_buttons_open_the_store ()
	{
		Game.Launch ();
		Game.Run ("wait 4.1", "click Button_Rate Button", "click Button_MoreGames Button");
		// Rate uses the full package id while More Games goes to the developer page.
		Assert.True (Game.Said ("open URL market://details?id=com.example.game"));
		Assert.True (Game.Said ("open URL market://dev?id="));
	}

	[Fact]
	public void Gift_opens_once_asks_billing_for_item03_and_closes ()
	{
		Game.Launch ();
		// Clicking twice must still leave a single Gift and a canvas_layer of 1.
		Game.Run ("wait 4.1", "click Button_Gift Button", "click Button_Gift Button");
		Assert.Equal (1, Game.Count ("Gift"));
		Assert.Equal (1, Canvas_Main_Menu.canvas_layer);
		Game.Run ("click Gift Button_01");
		// Billing answers unpaid, so money stays at the starting 20000.
		Assert.True (Game.Said ("billing: item03 not paid"));
		Assert.Equal (20000, Controller.money);
		Game.Run ("click Gift Close");
		Assert.Null (Game.Find ("Gift"));
		Assert.Equal (0, Canvas_Main_Menu.canvas_layer);
	}

	[Fact]
	public void Purchase_rewards_add_coins_or_unlock_everything_and_are_saved ()
	{
		Game.Launch ();
		Game.Run ("wait 4.1");
		// What a paid purchase would create; billing itself answers unpaid.
		new GameObject ("GPGS_Item", typeof (GPGS_Item));
		new GameObject ("GPGS_Item", typeof (GPGS_Item)).GetComponent<GPGS_Item> ().item = 2;
		new GameObject ("GPGS_Item", typeof (GPGS_Item)).GetComponent<GPGS_Item> ().item = 3;
		// The wait lets the new components act and save before the relaunch.
		Game.Run ("wait 0.1");
		Game.Relaunch ();
		Game.Run ("wait 4.1");
		// 170000 is the starting 20000 plus 150000 from these rewards together.
		Assert.Equal ("170000", Game.Text ("Money"));
		Assert.Equal (new[] { 1, 1, 1, 1, 1, 1 }, new[] { Controller.player_object_03, Controller.player_object_04, Controller.player_object_05, Controller.player_object_06, Controller.player_object_07, Controller.player_object_08 });
		Assert.Equal (1, PlayerPrefs.GetInt ("locker_item_a_20"));
	}

	[Fact]
	public void Labels_show_money_level_and_the_saved_record ()
	{
		Game.Launch ("played=1", "money=1234", "level=3", "record=5000");
		// Play is used here in place of a timed wait before the labels are read.
		Game.Play ();
		Assert.Equal ("1234", Game.Text ("Money"));
		Assert.Equal ("3", Game.Text ("Level"));
		Assert.Equal ("5000", Game.Text ("Record"));
	}

	[Fact]
	public void Audio_controller_plays_each_clip ()
	{
		Game.Launch ();
		foreach (string clip in new[] { "Click", "Swipe", "Money", "Tune", "Paint", "PowerUp", "Cant" }) {
			Game.Run ("click Audio_Controller Audio_" + clip);
			// The output must end with the lowercased name, for example PowerUp logs "sound
			// powerup", so each click's sound is the latest line.
			Assert.EndsWith ("sound " + clip.ToLower () + "\n", Game.output.ToString ());
		}
	}
}
