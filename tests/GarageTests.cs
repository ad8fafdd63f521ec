/*
 * Walks the garage reached through Game.garage: switching panels, and leaving by Next, Back or
 * Escape. It also covers choosing, buying and unlocking vehicles, and the shop. Results are read
 * from the save through PlayerPrefs and from the objects shown. Relaunch keeps the save file but
 * resets the game's statics, so tests that call it check what persists.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// Jobs 6 and 8 to 11: the garage's panels, vehicles, buying, lockers and the shop.
public class GarageTests
{
	[Fact]
	public void Garage_shows_one_panel_at_a_time_and_next_goes_on_to_the_level ()
	{
		Game.Launch ();
		Game.Run (Game.garage);
		Assert.NotNull (Game.Find ("menu_item_b"));
		foreach (string panel in new[] { "item_a", "item_c", "item_d", "item_e", "item_b" }) {
			Game.Run ("click Canvas_Garage " + panel);
			// Single fails on zero or several menu_item_ objects, so each click must show its own
			// panel and remove the previous one. item_b ends the loop because it is the panel open
			// at the start.
			Assert.Equal ("menu_" + panel, Engine.objects.Single (g => g.name.StartsWith ("menu_item_")).name);
		}
		Game.Run ("click Canvas_Garage Next", "wait 1");
		Assert.Equal ("Level", Engine.SceneName);
	}

	[Fact]
	public void Back_and_escape_return_to_the_main_menu ()
	{
		Game.Launch ();
		Game.Run (Game.garage);
		Game.Run ("click Canvas_Garage Back");
		Assert.Equal ("MainMenu", Engine.SceneName);
		// Opening Loading with a 1 s wait enters the garage again, so Escape can be checked from
		// there.
		Game.Run ("open Loading", "wait 1", "key Escape");
		Assert.Equal ("MainMenu", Engine.SceneName);
	}

	[Fact]
	public void Choosing_a_vehicle_saves_it_and_swaps_the_shown_model ()
	{
		Game.Launch ();
		Game.Run (Game.garage);
		Assert.NotNull (Game.Find ("item_a_01(Clone)"));
		Game.Run ("click Canvas_Garage item_a", "click Button_item_a_04 Set");
		Assert.Equal (4, PlayerPrefs.GetInt ("player_object"));
		Assert.True (Game.Said ("sound swipe"));
		// The player object is moved under the new model's clone rather than duplicated.
		Assert.Equal ("item_a_04(Clone)", Game.Find ("Player").transform.parent.name);
		Assert.Equal (1, Game.Count ("Player"));
		Game.Relaunch ();
		Game.Run (Game.garage);
		Assert.NotNull (Game.Find ("item_a_04(Clone)"));
	}

	[Fact]
	public void The_garage_view_spins_and_follows_a_swipe ()
	{
		Game.Launch ();
		Game.Run (Game.garage);
		Transform view = Game.Find ("Garage_View").transform;
		float start = view.eulerAngles.y;
		Game.Run ("wait 1");
		Assert.Equal (start + 10, view.eulerAngles.y, 1);
		// 10 frames of a 5 pixel move: the first frame only starts the count, then 5 degrees a frame.
		Game.Run ("swipe 5");
		// The 11 * 10 / 64f term is 11 frames of 1/64 s at the idle 10 degrees a second. The 9 * 5
		// term is the turning frames of the swipe.
		Assert.Equal (start + 10 + 11 * 10 / 64f + 9 * 5, view.eulerAngles.y, 1);
	}

	[Fact]
	public void Buying_with_exactly_the_price_leaves_0_coins_unlocks_and_shows_the_vehicle_as_owned ()
	{
		Game.Launch ("played=1", "money=68000");
		Game.Run (Game.garage);
		Game.Run ("click Canvas_Garage item_a", "click Button_item_a_03 Set");
		Assert.True (Game.Get<Image> ("Button_item_a_buy").enabled);
		Assert.False (Game.Get<Image> ("Button_Next").enabled);
		Assert.Equal ("68000", Game.Text ("Price"));
		Game.Run ("click Button_item_a_buy Buy");
		// With money exactly equal to the price the purchase still goes through. Afterwards the
		// buy button and the price hide.
		Assert.Equal (0, PlayerPrefs.GetInt ("money"));
		Assert.Equal (1, PlayerPrefs.GetInt ("player_object_03"));
		Assert.False (Game.Get<Image> ("Button_item_a_buy").enabled);
		Assert.True (Game.Get<Image> ("Button_item_c").enabled);
		Assert.False (Game.Get<Text> ("Price").enabled);
	}

	[Fact]
	public void Buying_when_short_opens_the_shop_whose_unpaid_purchases_grant_nothing ()
	{
		Game.Launch ();
		Game.Run (Game.garage);
		Game.Run ("click Canvas_Garage item_a", "click Button_item_a_08 Set", "click Button_item_a_buy Buy");
		Assert.True (Game.Said ("sound cant"));
		for (int i = 1; i <= 3; i++) {
			Game.Run ("click Canvas_Shop(Clone) Button_0" + i);
			Assert.True (Game.Said ("billing: item0" + i + " not paid"));
		}
		// 20000 is the coins of an empty save, left unchanged because GoogleIAB.Purchase only
		// prints that it was not paid.
		Assert.Equal (20000, Controller.money);
		Assert.Equal (0, PlayerPrefs.GetInt ("player_object_08"));
		Game.Run ("click Canvas_Shop(Clone) Close");
		Assert.Null (Game.Find ("Canvas_Shop(Clone)"));
		Assert.Equal (0, Canvas_Main_Menu.canvas_layer);
	}

	[Fact]
	public void Locker_items_unlock_for_coins_or_after_a_video_and_stay_unlocked ()
	{
		Game.Launch ("played=1", "money=10000");
		Game.Run (Game.garage);
		Game.Run ("click Locker_item_a_01 Unlock");
		Assert.Equal (0, PlayerPrefs.GetInt ("money"));
		Game.Run ("click Locker_item_a_02 Unlock");
		// HeyZap_Ads.Video_Show only prints, yet the locker opens, so asking to show the video is
		// enough to unlock it.
		Assert.True (Game.Said ("ad: rewarded video shown"));
		Assert.Equal (0, PlayerPrefs.GetInt ("money"));
		Assert.Null (Game.Find ("Locker_item_a_02"));
		Game.Relaunch ();
		Game.Run (Game.garage);
		Assert.Null (Game.Find ("Locker_item_a_01"));
		Assert.Null (Game.Find ("Locker_item_a_02"));
		Assert.NotNull (Game.Find ("Locker_item_a_03"));
	}
}
