/*
 * Keeps the unlocked state of twenty purchasable slots in PlayerPrefs and removes the button for a
 * slot once it is unlocked. Each button instance is set up with a slot number. Start reloads all
 * twenty flags into static fields shared by every instance and destroys this button if its slot
 * flag is 1. Unlock either charges Controller.money against price or, when funds fall short, asks
 * the HeyZap object to show a video. Both paths set the slot flag, write all twenty flags back and
 * destroy the button.
 */
using UnityEngine;

public class Button_Locker_item_a : MonoBehaviour {

/// <summary>
/// Slot number this button controls, set per instance; only 1 through 20 match a flag, so any other
/// value leaves every flag untouched.
/// </summary>
public int locker_item_a = 1;

/// <summary>
/// Unlock flags, with 1 meaning unlocked; they are static, so every button instance reads and
/// writes the same twenty values, and each instance's Start overwrites them from PlayerPrefs.
/// </summary>
public static int locker_item_a_01;
public static int locker_item_a_02;
public static int locker_item_a_03;
public static int locker_item_a_04;
public static int locker_item_a_05;
public static int locker_item_a_06;
public static int locker_item_a_07;
public static int locker_item_a_08;
public static int locker_item_a_09;
public static int locker_item_a_10;
public static int locker_item_a_11;
public static int locker_item_a_12;
public static int locker_item_a_13;
public static int locker_item_a_14;
public static int locker_item_a_15;
public static int locker_item_a_16;
public static int locker_item_a_17;
public static int locker_item_a_18;
public static int locker_item_a_19;
public static int locker_item_a_20;

/// <summary>
/// Cost checked and deducted by Unlock; it is a float, so the money comparison and subtraction run
/// in floating point.
/// </summary>
public float price = 10000;

	public void Start () {

		// A key that was never saved reads as 0, so a fresh install starts with every slot locked.
		locker_item_a_01 = PlayerPrefs.GetInt("locker_item_a_01");
		locker_item_a_02 = PlayerPrefs.GetInt("locker_item_a_02");
		locker_item_a_03 = PlayerPrefs.GetInt("locker_item_a_03");
		locker_item_a_04 = PlayerPrefs.GetInt("locker_item_a_04");
		locker_item_a_05 = PlayerPrefs.GetInt("locker_item_a_05");
		locker_item_a_06 = PlayerPrefs.GetInt("locker_item_a_06");
		locker_item_a_07 = PlayerPrefs.GetInt("locker_item_a_07");
		locker_item_a_08 = PlayerPrefs.GetInt("locker_item_a_08");
		locker_item_a_09 = PlayerPrefs.GetInt("locker_item_a_09");
		locker_item_a_10 = PlayerPrefs.GetInt("locker_item_a_10");
		locker_item_a_11 = PlayerPrefs.GetInt("locker_item_a_11");
		locker_item_a_12 = PlayerPrefs.GetInt("locker_item_a_12");
		locker_item_a_13 = PlayerPrefs.GetInt("locker_item_a_13");
		locker_item_a_14 = PlayerPrefs.GetInt("locker_item_a_14");
		locker_item_a_15 = PlayerPrefs.GetInt("locker_item_a_15");
		locker_item_a_16 = PlayerPrefs.GetInt("locker_item_a_16");
		locker_item_a_17 = PlayerPrefs.GetInt("locker_item_a_17");
		locker_item_a_18 = PlayerPrefs.GetInt("locker_item_a_18");
		locker_item_a_19 = PlayerPrefs.GetInt("locker_item_a_19");
		locker_item_a_20 = PlayerPrefs.GetInt("locker_item_a_20");


		// Only the check whose number equals locker_item_a can fire; for example, slot 3 with key
		// 03 saved as 1 removes this button, while a slot number outside 1 to 20 keeps it.
		if(locker_item_a==1 && locker_item_a_01==1)Destroy(gameObject);
		if(locker_item_a==2 && locker_item_a_02==1)Destroy(gameObject);
		if(locker_item_a==3 && locker_item_a_03==1)Destroy(gameObject);
		if(locker_item_a==4 && locker_item_a_04==1)Destroy(gameObject);
		if(locker_item_a==5 && locker_item_a_05==1)Destroy(gameObject);
		if(locker_item_a==6 && locker_item_a_06==1)Destroy(gameObject);
		if(locker_item_a==7 && locker_item_a_07==1)Destroy(gameObject);
		if(locker_item_a==8 && locker_item_a_08==1)Destroy(gameObject);
		if(locker_item_a==9 && locker_item_a_09==1)Destroy(gameObject);
		if(locker_item_a==10 && locker_item_a_10==1)Destroy(gameObject);
		if(locker_item_a==11 && locker_item_a_11==1)Destroy(gameObject);
		if(locker_item_a==12 && locker_item_a_12==1)Destroy(gameObject);
		if(locker_item_a==13 && locker_item_a_13==1)Destroy(gameObject);
		if(locker_item_a==14 && locker_item_a_14==1)Destroy(gameObject);
		if(locker_item_a==15 && locker_item_a_15==1)Destroy(gameObject);
		if(locker_item_a==16 && locker_item_a_16==1)Destroy(gameObject);
		if(locker_item_a==17 && locker_item_a_17==1)Destroy(gameObject);
		if(locker_item_a==18 && locker_item_a_18==1)Destroy(gameObject);
		if(locker_item_a==19 && locker_item_a_19==1)Destroy(gameObject);
		if(locker_item_a==20 && locker_item_a_20==1)Destroy(gameObject);


	}

	public void Unlock () {
		
		if(Controller.money >=price){


			// The float result is truncated back to int, so money 12500 with price 10000 leaves
			// 2500; the new balance is saved before the sound call.
			Controller.money = (int)(Controller.money-price);
			PlayerPrefs.SetInt("money",Controller.money);
			// Find returns null when no active object has this name, and the SendMessage call then
			// throws, stopping before the slot is marked.
			GameObject.Find("Audio_Controller").SendMessage("Audio_Money",SendMessageOptions.DontRequireReceiver);


			// Sets only the flag for this slot; with a slot number outside 1 to 20 the money is
			// still taken and nothing is marked.
			if(locker_item_a==1)locker_item_a_01=1;
            if (locker_item_a == 2)locker_item_a_02=1;
            if (locker_item_a == 3)locker_item_a_03=1;
            if (locker_item_a == 4)locker_item_a_04=1;
            if (locker_item_a == 5)locker_item_a_05=1;
            if (locker_item_a == 6)locker_item_a_06=1;
            if (locker_item_a == 7)locker_item_a_07=1;
            if (locker_item_a == 8)locker_item_a_08=1;
            if (locker_item_a == 9)locker_item_a_09=1;
            if (locker_item_a == 10)locker_item_a_10=1;
            if (locker_item_a == 11)locker_item_a_11=1;
            if (locker_item_a == 12)locker_item_a_12=1;
            if (locker_item_a == 13)locker_item_a_13=1;
            if (locker_item_a == 14)locker_item_a_14=1;
            if (locker_item_a == 15)locker_item_a_15=1;
            if (locker_item_a == 16)locker_item_a_16=1;
            if (locker_item_a == 17)locker_item_a_17=1;
            if (locker_item_a == 18)locker_item_a_18=1;
            if (locker_item_a == 19)locker_item_a_19=1;
            if (locker_item_a == 20)locker_item_a_20=1;

			// All twenty keys are rewritten from the shared statics, so they store whatever Start
			// loaded plus any unlocks made since.
			PlayerPrefs.SetInt("locker_item_a_01",locker_item_a_01); 
			PlayerPrefs.SetInt("locker_item_a_02",locker_item_a_02); 
			PlayerPrefs.SetInt("locker_item_a_03",locker_item_a_03); 
			PlayerPrefs.SetInt("locker_item_a_04",locker_item_a_04); 
			PlayerPrefs.SetInt("locker_item_a_05",locker_item_a_05); 
			PlayerPrefs.SetInt("locker_item_a_06",locker_item_a_06); 
			PlayerPrefs.SetInt("locker_item_a_07",locker_item_a_07); 
			PlayerPrefs.SetInt("locker_item_a_08",locker_item_a_08); 
			PlayerPrefs.SetInt("locker_item_a_09",locker_item_a_09); 
			PlayerPrefs.SetInt("locker_item_a_10",locker_item_a_10); 
			PlayerPrefs.SetInt("locker_item_a_11",locker_item_a_11); 
			PlayerPrefs.SetInt("locker_item_a_12",locker_item_a_12); 
			PlayerPrefs.SetInt("locker_item_a_13",locker_item_a_13); 
			PlayerPrefs.SetInt("locker_item_a_14",locker_item_a_14); 
			PlayerPrefs.SetInt("locker_item_a_15",locker_item_a_15); 
			PlayerPrefs.SetInt("locker_item_a_16",locker_item_a_16); 
			PlayerPrefs.SetInt("locker_item_a_17",locker_item_a_17); 
			PlayerPrefs.SetInt("locker_item_a_18",locker_item_a_18); 
			PlayerPrefs.SetInt("locker_item_a_19",locker_item_a_19); 
			PlayerPrefs.SetInt("locker_item_a_20",locker_item_a_20); 

                  
			// Removes the button once the slot is owned; Unity carries out the destroy at the end
			// of the frame.
			Destroy(gameObject);

		}else
		{
			print("Show_Video");
			// Same null rule as the audio lookup: without an active object named HeyZap this
			// throws and the rest of the branch does not run.
			GameObject.Find("HeyZap").SendMessage("Video_Show",SendMessageOptions.DontRequireReceiver);
			

			// This branch marks and saves the slot the same way as the paid branch but leaves
			// Controller.money unchanged, and it does not wait for any result from the video
			// request.
			if(locker_item_a==1)locker_item_a_01=1;
            if (locker_item_a == 2)locker_item_a_02=1;
            if (locker_item_a == 3)locker_item_a_03=1;
            if (locker_item_a == 4)locker_item_a_04=1;
            if (locker_item_a == 5)locker_item_a_05=1;
            if (locker_item_a == 6)locker_item_a_06=1;
            if (locker_item_a == 7)locker_item_a_07=1;
            if (locker_item_a == 8)locker_item_a_08=1;
            if (locker_item_a == 9)locker_item_a_09=1;
            if (locker_item_a == 10)locker_item_a_10=1;
            if (locker_item_a == 11)locker_item_a_11=1;
            if (locker_item_a == 12)locker_item_a_12=1;
            if (locker_item_a == 13)locker_item_a_13=1;
            if (locker_item_a == 14)locker_item_a_14=1;
            if (locker_item_a == 15)locker_item_a_15=1;
            if (locker_item_a == 16)locker_item_a_16=1;
            if (locker_item_a == 17)locker_item_a_17=1;
            if (locker_item_a == 18)locker_item_a_18=1;
            if (locker_item_a == 19)locker_item_a_19=1;
            if (locker_item_a == 20)locker_item_a_20=1;

			PlayerPrefs.SetInt("locker_item_a_01",locker_item_a_01); 
			PlayerPrefs.SetInt("locker_item_a_02",locker_item_a_02); 
			PlayerPrefs.SetInt("locker_item_a_03",locker_item_a_03); 
			PlayerPrefs.SetInt("locker_item_a_04",locker_item_a_04); 
			PlayerPrefs.SetInt("locker_item_a_05",locker_item_a_05); 
			PlayerPrefs.SetInt("locker_item_a_06",locker_item_a_06); 
			PlayerPrefs.SetInt("locker_item_a_07",locker_item_a_07); 
			PlayerPrefs.SetInt("locker_item_a_08",locker_item_a_08); 
			PlayerPrefs.SetInt("locker_item_a_09",locker_item_a_09); 
			PlayerPrefs.SetInt("locker_item_a_10",locker_item_a_10); 
			PlayerPrefs.SetInt("locker_item_a_11",locker_item_a_11); 
			PlayerPrefs.SetInt("locker_item_a_12",locker_item_a_12); 
			PlayerPrefs.SetInt("locker_item_a_13",locker_item_a_13); 
			PlayerPrefs.SetInt("locker_item_a_14",locker_item_a_14); 
			PlayerPrefs.SetInt("locker_item_a_15",locker_item_a_15); 
			PlayerPrefs.SetInt("locker_item_a_16",locker_item_a_16); 
			PlayerPrefs.SetInt("locker_item_a_17",locker_item_a_17); 
			PlayerPrefs.SetInt("locker_item_a_18",locker_item_a_18); 
			PlayerPrefs.SetInt("locker_item_a_19",locker_item_a_19); 
			PlayerPrefs.SetInt("locker_item_a_20",locker_item_a_20); 


			// Destroys the button here too, so Start removes it again on later loads while the
			// flag stays 1.
			Destroy(gameObject);
		}

	}

}
