/*
 * Holds the game's shared state in static fields, so any script can read or change money, level,
 * the chosen object, ownership flags and item levels without a reference to this component. On
 * startup it fixes the screen at 1280x800 fullscreen and keeps itself alive across scene loads. It
 * then loads saved values from PlayerPrefs through GetInt, waits four seconds and loads the
 * MainMenu scene. GPGS_Item writes to the same PlayerPrefs keys, so the key strings in both files
 * must match.
 */
using UnityEngine;
using System.Collections;

public class Controller : MonoBehaviour
{
//CALLABLE FLAGS
	public static int money = 20000;
	public static int level = 1;
	/// <summary>
	/// Number of the chosen object. GetInt turns a loaded 0 into 1.
	/// </summary>
	public static int player_object = 1;
	
	public static bool can_play = false;
	public static bool paused = false;
	
	public static int played = 0;
	
	public static int music = 0;

//CALLABLE OBJECTS
	public static int player_object_01 = 1;
	public static int player_object_02 = 1;
	public static int player_object_03;
	public static int player_object_04;
	public static int player_object_05;
	public static int player_object_06;
	public static int player_object_07;
	public static int player_object_08;

//PRICES
	public static int player_object_01_price = 20000;
	public static int player_object_02_price = 45000;
	public static int player_object_03_price = 68000;
	public static int player_object_04_price = 80000;
	public static int player_object_05_price = 120000;
	public static int player_object_06_price = 160000;
	public static int player_object_07_price = 200000;
	public static int player_object_08_price = 240000;

//BUYABLE ITEMS
	public static int player_object_01_item_a = 1;
	public static int player_object_02_item_a = 1;
	public static int player_object_03_item_a = 1;
	public static int player_object_04_item_a = 1;
	public static int player_object_05_item_a = 1;
	public static int player_object_06_item_a = 1;
	public static int player_object_07_item_a = 1;
	public static int player_object_08_item_a = 1;
	public static int player_object_09_item_a = 1;
	public static int player_object_10_item_a = 1;
	
	public static int player_object_01_item_b = 1;
	public static int player_object_02_item_b = 1;
	public static int player_object_03_item_b = 1;
	public static int player_object_04_item_b = 1;
	public static int player_object_05_item_b = 1;
	public static int player_object_06_item_b = 1;
	public static int player_object_07_item_b = 1;
	public static int player_object_08_item_b = 1;
	public static int player_object_09_item_b = 1;
	public static int player_object_10_item_b = 1;
	
	public static int player_object_01_item_c = 1;
	public static int player_object_02_item_c = 1;
	public static int player_object_03_item_c = 1;
	public static int player_object_04_item_c = 1;
	public static int player_object_05_item_c = 1;
	public static int player_object_06_item_c = 1;
	public static int player_object_07_item_c = 1;
	public static int player_object_08_item_c = 1;
	public static int player_object_09_item_c = 1;
	public static int player_object_10_item_c = 1;
	
	public static int player_object_01_item_d = 1;
	public static int player_object_02_item_d = 1;
	public static int player_object_03_item_d = 1;
	public static int player_object_04_item_d = 1;
	public static int player_object_05_item_d = 1;
	public static int player_object_06_item_d = 1;
	public static int player_object_07_item_d = 1;
	public static int player_object_08_item_d = 1;
	public static int player_object_09_item_d = 1;
	public static int player_object_10_item_d = 1;
	
	public static int player_object_01_item_e = 1;
	public static int player_object_02_item_e = 1;
	public static int player_object_03_item_e = 1;
	public static int player_object_04_item_e = 1;
	public static int player_object_05_item_e = 1;
	public static int player_object_06_item_e = 1;
	public static int player_object_07_item_e = 1;
	public static int player_object_08_item_e = 1;
	public static int player_object_09_item_e = 1;
	public static int player_object_10_item_e = 1;


	
	 
	
	
	
	/// <summary>
	/// Unity runs an IEnumerator Start as a coroutine, so the yield below pauses this method
	/// without blocking frames.
	/// </summary>
	IEnumerator Start () 
	{
	    Screen.SetResolution(1280, 800, true);
		// This runs before the LoadLevel call, so the object survives the scene change four
		// seconds later.
		DontDestroyOnLoad(transform.gameObject);
		//SETS A TIMEOUT FOR THE APPLICATION TO NEVER GET TOO SLEEPY
		Screen.sleepTimeout = -1;
		// Saved progress is loaded here, before MainMenu is loaded, so the menu sees the saved
		// values.
		GetInt();
		
		// The current scene stays on screen for these four seconds before the switch to MainMenu.
		yield return new WaitForSeconds(4);
		Application.LoadLevel("MainMenu");
	}
	
	/// <summary>
	/// Copies saved values from PlayerPrefs into the static fields. PlayerPrefs.GetInt returns 0
	/// for a key that was never saved, so 0 can mean either "unset" or a saved zero. Level and
	/// player_object treat 0 as unset and fall back to 1.
	/// </summary>
	public void GetInt()
	{
		money = PlayerPrefs.GetInt("money");
		music = PlayerPrefs.GetInt("music");
		level = PlayerPrefs.GetInt("level");
		// On a fresh install, level reads 0 and becomes 1, while a saved 3 stays 3. The fallback
		// stays in memory and is not written back.
		if (level == 0)
			level = 1;
		
		played = PlayerPrefs.GetInt("played");
		// A played value of 0 marks the first launch. Money is set to 20000 and saved with played
		// as 1, so later launches keep whatever money was saved, including 0.
		if (played == 0)
		{
			money = 20000;
			played = 1;
			PlayerPrefs.SetInt("money", money);
			PlayerPrefs.SetInt("played", played);
		}
		
		// Like level, a 0 here becomes 1 only in memory, and nothing is saved.
		player_object = PlayerPrefs.GetInt("player_object");
		if (player_object == 0)
			player_object = 1;
		
		// Only objects 03 to 08 are read. GPGS_Item writes the keys player_object_01 and _02, but
		// they are not read here.
		player_object_03 = PlayerPrefs.GetInt("player_object_03");
		player_object_04 = PlayerPrefs.GetInt("player_object_04");
		player_object_05 = PlayerPrefs.GetInt("player_object_05");
		player_object_06 = PlayerPrefs.GetInt("player_object_06");
		player_object_07 = PlayerPrefs.GetInt("player_object_07");
		player_object_08 = PlayerPrefs.GetInt("player_object_08");

///////////////////////////////////////////////////////
//OBJECTS_BUYABLES
///////////////////////////////////////////////////////
		player_object_01_item_a = PlayerPrefs.GetInt("player_object_01_item_a");
		player_object_02_item_a = PlayerPrefs.GetInt("player_object_02_item_a");
		player_object_03_item_a = PlayerPrefs.GetInt("player_object_03_item_a");
		player_object_04_item_a = PlayerPrefs.GetInt("player_object_04_item_a");
		player_object_05_item_a = PlayerPrefs.GetInt("player_object_05_item_a");
		player_object_06_item_a = PlayerPrefs.GetInt("player_object_06_item_a");
		player_object_07_item_a = PlayerPrefs.GetInt("player_object_07_item_a");
		player_object_08_item_a = PlayerPrefs.GetInt("player_object_08_item_a");
		player_object_09_item_a = PlayerPrefs.GetInt("player_object_09_item_a");
		player_object_10_item_a = PlayerPrefs.GetInt("player_object_10_item_a");
		
		player_object_01_item_b = PlayerPrefs.GetInt("player_object_01_item_b");
		player_object_02_item_b = PlayerPrefs.GetInt("player_object_02_item_b");
		player_object_03_item_b = PlayerPrefs.GetInt("player_object_03_item_b");
		player_object_04_item_b = PlayerPrefs.GetInt("player_object_04_item_b");
		player_object_05_item_b = PlayerPrefs.GetInt("player_object_05_item_b");
		player_object_06_item_b = PlayerPrefs.GetInt("player_object_06_item_b");
		player_object_07_item_b = PlayerPrefs.GetInt("player_object_07_item_b");
		player_object_08_item_b = PlayerPrefs.GetInt("player_object_08_item_b");
		player_object_09_item_b = PlayerPrefs.GetInt("player_object_09_item_b");
		player_object_10_item_b = PlayerPrefs.GetInt("player_object_10_item_b");
		
		player_object_01_item_c = PlayerPrefs.GetInt("player_object_01_item_c");
		player_object_02_item_c = PlayerPrefs.GetInt("player_object_02_item_c");
		player_object_03_item_c = PlayerPrefs.GetInt("player_object_03_item_c");
		player_object_04_item_c = PlayerPrefs.GetInt("player_object_04_item_c");
		player_object_05_item_c = PlayerPrefs.GetInt("player_object_05_item_c");
		player_object_06_item_c = PlayerPrefs.GetInt("player_object_06_item_c");
		player_object_07_item_c = PlayerPrefs.GetInt("player_object_07_item_c");
		player_object_08_item_c = PlayerPrefs.GetInt("player_object_08_item_c");
		player_object_09_item_c = PlayerPrefs.GetInt("player_object_09_item_c");
		player_object_10_item_c = PlayerPrefs.GetInt("player_object_10_item_c");
		
		player_object_01_item_d = PlayerPrefs.GetInt("player_object_01_item_d");
		player_object_02_item_d = PlayerPrefs.GetInt("player_object_02_item_d");
		player_object_03_item_d = PlayerPrefs.GetInt("player_object_03_item_d");
		player_object_04_item_d = PlayerPrefs.GetInt("player_object_04_item_d");
		player_object_05_item_d = PlayerPrefs.GetInt("player_object_05_item_d");
		player_object_06_item_d = PlayerPrefs.GetInt("player_object_06_item_d");
		player_object_07_item_d = PlayerPrefs.GetInt("player_object_07_item_d");
		player_object_08_item_d = PlayerPrefs.GetInt("player_object_08_item_d");
		player_object_09_item_d = PlayerPrefs.GetInt("player_object_09_item_d");
		player_object_10_item_d = PlayerPrefs.GetInt("player_object_10_item_d");
		
		player_object_01_item_e = PlayerPrefs.GetInt("player_object_01_item_e");
		player_object_02_item_e = PlayerPrefs.GetInt("player_object_02_item_e");
		player_object_03_item_e = PlayerPrefs.GetInt("player_object_03_item_e");
		player_object_04_item_e = PlayerPrefs.GetInt("player_object_04_item_e");
		player_object_05_item_e = PlayerPrefs.GetInt("player_object_05_item_e");
		player_object_06_item_e = PlayerPrefs.GetInt("player_object_06_item_e");
		player_object_07_item_e = PlayerPrefs.GetInt("player_object_07_item_e");
		player_object_08_item_e = PlayerPrefs.GetInt("player_object_08_item_e");
		player_object_09_item_e = PlayerPrefs.GetInt("player_object_09_item_e");
		player_object_10_item_e = PlayerPrefs.GetInt("player_object_10_item_e");
		
	}
	

}
