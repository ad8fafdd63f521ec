/*
 * Grants a reward once, when the object starts, chosen by item. A value of 1 adds 50000 to
 * Controller.money, 2 adds 100000, and 3 marks all eight objects as owned and sets every locker
 * key to 1. Any other value grants nothing. Each change is saved to PlayerPrefs at once, so it
 * lasts past the next Controller.GetInt.
 */
using UnityEngine;

public class GPGS_Item : MonoBehaviour
{
	public int item = 1;

	void Start()
	{
		// The checks are separate ifs, but item holds a single value, so at most one branch runs.
		if (item == 1)
		{
			Controller.money += 50000;
			PlayerPrefs.SetInt("money", Controller.money);
		}
		if (item == 2)
		{
			Controller.money += 100000;
			PlayerPrefs.SetInt("money", Controller.money);
		}
		if (item == 3)
		{
			// Both the static fields and the saved keys are set, so the unlock takes effect
			// without a reload.
			Controller.player_object_01 = 1;
			Controller.player_object_02 = 1;
			Controller.player_object_03 = 1;
			Controller.player_object_04 = 1;
			Controller.player_object_05 = 1;
			Controller.player_object_06 = 1;
			Controller.player_object_07 = 1;
			Controller.player_object_08 = 1;
			PlayerPrefs.SetInt("player_object_01", Controller.player_object_01);
			PlayerPrefs.SetInt("player_object_02", Controller.player_object_02);
			PlayerPrefs.SetInt("player_object_03", Controller.player_object_03);
			PlayerPrefs.SetInt("player_object_04", Controller.player_object_04);
			PlayerPrefs.SetInt("player_object_05", Controller.player_object_05);
			PlayerPrefs.SetInt("player_object_06", Controller.player_object_06);
			PlayerPrefs.SetInt("player_object_07", Controller.player_object_07);
			PlayerPrefs.SetInt("player_object_08", Controller.player_object_08);
			
			PlayerPrefs.SetInt("locker_item_b_01", 1);
			PlayerPrefs.SetInt("locker_item_b_02", 1);
			PlayerPrefs.SetInt("locker_item_b_03", 1);
			PlayerPrefs.SetInt("locker_item_b_04", 1);
			PlayerPrefs.SetInt("locker_item_b_05", 1);
			PlayerPrefs.SetInt("locker_item_b_06", 1);
			PlayerPrefs.SetInt("locker_item_b_07", 1);
			PlayerPrefs.SetInt("locker_item_b_08", 1);
			PlayerPrefs.SetInt("locker_item_b_09", 1);
			PlayerPrefs.SetInt("locker_item_b_10", 1);
			
			PlayerPrefs.SetInt("locker_item_c_01", 1);
			PlayerPrefs.SetInt("locker_item_c_02", 1);
			PlayerPrefs.SetInt("locker_item_c_03", 1);
			PlayerPrefs.SetInt("locker_item_c_04", 1);
			PlayerPrefs.SetInt("locker_item_c_05", 1);
			PlayerPrefs.SetInt("locker_item_c_06", 1);
			PlayerPrefs.SetInt("locker_item_c_07", 1);
			PlayerPrefs.SetInt("locker_item_c_08", 1);
			PlayerPrefs.SetInt("locker_item_c_09", 1);
			PlayerPrefs.SetInt("locker_item_c_10", 1);

			// Button_Locker_item_a reads the garage's locker items from these keys.
			for (int i = 1; i <= 20; i++)
				PlayerPrefs.SetInt("locker_item_a_" + i.ToString("00"), 1);
		}
	}
}
