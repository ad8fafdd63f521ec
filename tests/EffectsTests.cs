/*
 * Checks how the menu stars, the coin, the two pickup effects and the block placement tool move.
 * Each test launches on an empty save and steps the game with host commands through Game.Run.
 * Game.Run fails the test on any engine error or any "cannot:" output. Angles, scales and
 * positions are then read from transforms after timed waits.
 */
using UnityEngine;
using Xunit;

// Jobs 19 and 20: the effect objects and the placement tool.
public class EffectsTests
{
	[Fact]
	public void Menu_stars_turn_a_little_every_frame ()
	{
		Game.Launch ();
		Game.Run ("wait 4.1", "click Button_Gift Button");
		Transform star = Game.Find ("Star").transform, offer = Game.Find ("Offer_Star").transform;
		float star_z = star.eulerAngles.z, offer_z = offer.eulerAngles.z;
		Game.Run ("wait 0.5");
		// 0.5 s is the 32 frames counted here, and each frame turns the star 0.6 degrees back
		// around z. Adding 360 before the modulo keeps the expected angle in the 0..360 range of
		// eulerAngles: a start of 10 gives 350.8.
		Assert.Equal ((star_z - 32 * 0.6f + 360) % 360, star.eulerAngles.z, 2);
		Assert.Equal ((offer_z - 32 * 0.6f + 360) % 360, offer.eulerAngles.z, 2);
	}

	[Fact]
	public void A_coin_spins_and_its_effect_rises_grows_holds_shrinks_and_goes ()
	{
		Game.Launch ();
		Game.Play ();
		Transform coin = Game.Find ("Coin").transform;
		float y = coin.eulerAngles.y;
		Game.Run ("wait 0.5");
		Assert.Equal (y + 80, coin.eulerAngles.y, 2);
		Game.Run ("touch Coin Player");
		Transform effect = Game.Find ("effect_score(Clone)").transform;
		Assert.Equal (0, effect.localScale.x);
		Game.Run ("wait 0.2");
		Assert.InRange (effect.localScale.x, 0.4f, 0.7f);
		Game.Run ("wait 0.2");
		Assert.Equal (1, effect.localScale.x);
		Game.Run ("wait 0.3");
		Assert.InRange (effect.localScale.x, 0.1f, 0.9f);
		Game.Run ("wait 0.2");
		Assert.Equal (0, effect.localScale.x);
		Assert.InRange (effect.position.y, 0.9f, 1);
		// Reaching scale 0 does not remove the effect; it is only gone once this further 4.2 s
		// wait has run.
		Game.Run ("wait 4.2");
		Assert.Null (Game.Find ("effect_score(Clone)"));
	}

	[Fact]
	public void A_time_checkpoint_turns_and_its_effect_is_scaled_flies_and_goes ()
	{
		Game.Launch ();
		Game.Play ("wait 31");
		Game.Get<Level_Trigger> ("Level_Trigger").left = true;
		Game.Run ("touch Level_Trigger Player", "wait 0.5");
		Transform checkpoint = Game.Find ("CheckPoint_Time").transform;
		// The angles are compared as one-decimal strings, so small float error in the Euler
		// read-back cannot break an exact match.
		Assert.Equal (new Vector3 (45, 0, 0).ToString (), checkpoint.eulerAngles.ToString ());
		Game.Run ("touch CheckPoint_Time Player");
		GameObject effect = Game.Find ("effect_time(Clone)");
		Assert.Equal (2, effect.GetComponent<ParticleEmitter> ().maxSize);
		Vector3 start = effect.transform.position;
		Game.Run ("wait 0.1");
		Assert.True (effect.transform.position.y > start.y);
		Game.Run ("wait 0.4");
		Assert.True (effect.transform.position.y < start.y);
		Game.Run ("wait 0.5");
		Assert.Null (Game.Find ("effect_time(Clone)"));
	}

	[Fact]
	public void Placement_tool_follows_the_mouse_spawns_at_most_every_tenth_and_wraps_the_selection ()
	{
		Game.Launch ();
		Game.Run ("load Raycast", "wait 0.1", "mouse 740 500");
		// Screen point (740, 500) lands on world (5, 0, 5) in this scene. The second click in the
		// same frame adds no block; the one after 0.1 s adds one.
		Assert.Equal (new Vector3 (5, 0, 5).ToString (), Game.Find ("Marker").transform.position.ToString ());
		Assert.Equal (new Vector3 (5, 0, 5).ToString (), Game.Find ("Block(Clone)").transform.position.ToString ());
		Game.Run ("mouse 740 500");
		Assert.Equal (1, Game.Count ("Block(Clone)"));
		Game.Run ("wait 0.1", "mouse 740 500");
		Assert.Equal (2, Game.Count ("Block(Clone)"));
		Game.Run ("key DownArrow");
		// Down from the first entry wraps to 2, and space from 2 wraps back to 0. Up then picks
		// the entry that places a Ramp.
		Assert.Equal ("2", Game.Get<GUIText> ("Selection").text);
		Game.Run ("wait 0.1", "key space");
		Assert.Equal ("0", Game.Get<GUIText> ("Selection").text);
		Game.Run ("wait 0.1", "key UpArrow", "wait 0.1", "mouse 740 500");
		Assert.Equal (1, Game.Count ("Ramp(Clone)"));
	}
}
