/*
 * Drives the shop's buy button for the currently selected item, numbered 1 to 8 in
 * Controller.player_object. Every frame, Update reads that item's owned flag from Controller.
 * While the flag is 0, the buy button and price text show and the next and item b/c buttons hide;
 * once it is nonzero the reverse holds. Buy, meant to be called by the button, spends
 * Controller.money on the selected item, writes the new flag and balance to PlayerPrefs, and asks
 * the audio controller for a sound. The next Update then switches the layout because the flag is
 * now 1.
 */
using UnityEngine;
using UnityEngine.UI;

[System.Serializable]
public class Button_item_a_buy : MonoBehaviour
{
    /// <summary>
    /// Filled by name in Start, so anything set in the Inspector is replaced. GameObject.Find only
    /// sees active objects, and a null here makes Update throw on its first GetComponent call.
    /// </summary>
    public GameObject button_next;
    public GameObject button_item_b;
    public GameObject button_item_c;
    /// <summary>
    /// Its Text component shows the selected item's price while that item is unowned.
    /// </summary>
    public GameObject price;
    /// <summary>
    /// Not looked up in Start, so it must be assigned in the Inspector; Buy instantiates it each
    /// time the player can't afford the item.
    /// </summary>
    public GameObject shop;

    /// <summary>
    /// Runs once before the first Update, which uses all four lookups without null checks. Objects
    /// named Button_Next, Button_item_b, Button_item_c and Price must therefore exist and be active
    /// when the scene starts.
    /// </summary>
    public virtual void Start()
    {
        button_next = GameObject.Find("Button_Next");
        button_item_b = GameObject.Find("Button_item_b");
        button_item_c = GameObject.Find("Button_item_c");
        price = GameObject.Find("Price");
    }

    /// <summary>
    /// Rebuilds the visibility every frame rather than only on change, so a purchase, a load from
    /// PlayerPrefs or a new selection shows up on the next frame without any event. The eight
    /// blocks differ only in which flag and price they read. Exactly one matches because
    /// player_object holds a single value; for a value outside 1 to 8 nothing is touched, and
    /// whatever the last matching frame set stays in place.
    /// </summary>
    public virtual void Update()
    {
        // Selection numbers 1 to 8 map to the fields player_object_01 to player_object_08 and
        // their matching _price fields.
        if (Controller.player_object == 1)
        {
            // 0 means not owned; any other value, including the 1 that Buy writes, counts as
            // owned.
            if (Controller.player_object_01 == 0)
            {
                // Not owned: only the buy button and price are visible, so the player can't move
                // on or switch to items b and c until buying.
                GetComponent<Image>().enabled = true;
                // Only the Image components of button_next, button_item_b and button_item_c are
                // turned off; their GameObjects stay active.
                button_next.GetComponent<Image>().enabled = false;
                button_item_b.GetComponent<Image>().enabled = false;
                button_item_c.GetComponent<Image>().enabled = false;
                price.GetComponent<Text>().enabled = true;
                // The f0 format prints no decimal places, so a price of 250 shows as 250 and a
                // fractional value is rounded for display.
                price.GetComponent<Text>().text = Controller.player_object_01_price.ToString("f0");
            }
            else
            {
                // Owned: the buy button and price hide and the navigation buttons return.
                GetComponent<Image>().enabled = false;
                button_next.GetComponent<Image>().enabled = true;
                button_item_b.GetComponent<Image>().enabled = true;
                button_item_c.GetComponent<Image>().enabled = true;
                price.GetComponent<Text>().enabled = false;
            }
        }
        // Same pattern for items 2 to 8, each with its own flag and price field.
        if (Controller.player_object == 2)
        {
            if (Controller.player_object_02 == 0)
            {
                GetComponent<Image>().enabled = true;
                button_next.GetComponent<Image>().enabled = false;
                button_item_b.GetComponent<Image>().enabled = false;
                button_item_c.GetComponent<Image>().enabled = false;
                price.GetComponent<Text>().enabled = true;
                price.GetComponent<Text>().text = Controller.player_object_02_price.ToString("f0");
            }
            else
            {
                GetComponent<Image>().enabled = false;
                button_next.GetComponent<Image>().enabled = true;
                button_item_b.GetComponent<Image>().enabled = true;
                button_item_c.GetComponent<Image>().enabled = true;
                price.GetComponent<Text>().enabled = false;
            }
        }
        if (Controller.player_object == 3)
        {
            if (Controller.player_object_03 == 0)
            {
                GetComponent<Image>().enabled = true;
                button_next.GetComponent<Image>().enabled = false;
                button_item_b.GetComponent<Image>().enabled = false;
                button_item_c.GetComponent<Image>().enabled = false;
                price.GetComponent<Text>().enabled = true;
                price.GetComponent<Text>().text = Controller.player_object_03_price.ToString("f0");
            }
            else
            {
                GetComponent<Image>().enabled = false;
                button_next.GetComponent<Image>().enabled = true;
                button_item_b.GetComponent<Image>().enabled = true;
                button_item_c.GetComponent<Image>().enabled = true;
                price.GetComponent<Text>().enabled = false;
            }
        }
        if (Controller.player_object == 4)
        {
            if (Controller.player_object_04 == 0)
            {
                GetComponent<Image>().enabled = true;
                button_next.GetComponent<Image>().enabled = false;
                button_item_b.GetComponent<Image>().enabled = false;
                button_item_c.GetComponent<Image>().enabled = false;
                price.GetComponent<Text>().enabled = true;
                price.GetComponent<Text>().text = Controller.player_object_04_price.ToString("f0");
            }
            else
            {
                GetComponent<Image>().enabled = false;
                button_next.GetComponent<Image>().enabled = true;
                button_item_b.GetComponent<Image>().enabled = true;
                button_item_c.GetComponent<Image>().enabled = true;
                price.GetComponent<Text>().enabled = false;
            }
        }
        if (Controller.player_object == 5)
        {
            if (Controller.player_object_05 == 0)
            {
                GetComponent<Image>().enabled = true;
                button_next.GetComponent<Image>().enabled = false;
                button_item_b.GetComponent<Image>().enabled = false;
                button_item_c.GetComponent<Image>().enabled = false;
                price.GetComponent<Text>().enabled = true;
                price.GetComponent<Text>().text = Controller.player_object_05_price.ToString("f0");
            }
            else
            {
                GetComponent<Image>().enabled = false;
                button_next.GetComponent<Image>().enabled = true;
                button_item_b.GetComponent<Image>().enabled = true;
                button_item_c.GetComponent<Image>().enabled = true;
                price.GetComponent<Text>().enabled = false;
            }
        }
        if (Controller.player_object == 6)
        {
            if (Controller.player_object_06 == 0)
            {
                GetComponent<Image>().enabled = true;
                button_next.GetComponent<Image>().enabled = false;
                button_item_b.GetComponent<Image>().enabled = false;
                button_item_c.GetComponent<Image>().enabled = false;
                price.GetComponent<Text>().enabled = true;
                price.GetComponent<Text>().text = Controller.player_object_06_price.ToString("f0");
            }
            else
            {
                GetComponent<Image>().enabled = false;
                button_next.GetComponent<Image>().enabled = true;
                button_item_b.GetComponent<Image>().enabled = true;
                button_item_c.GetComponent<Image>().enabled = true;
                price.GetComponent<Text>().enabled = false;
            }
        }
        if (Controller.player_object == 7)
        {
            if (Controller.player_object_07 == 0)
            {
                GetComponent<Image>().enabled = true;
                button_next.GetComponent<Image>().enabled = false;
                button_item_b.GetComponent<Image>().enabled = false;
                button_item_c.GetComponent<Image>().enabled = false;
                price.GetComponent<Text>().enabled = true;
                price.GetComponent<Text>().text = Controller.player_object_07_price.ToString("f0");
            }
            else
            {
                GetComponent<Image>().enabled = false;
                button_next.GetComponent<Image>().enabled = true;
                button_item_b.GetComponent<Image>().enabled = true;
                button_item_c.GetComponent<Image>().enabled = true;
                price.GetComponent<Text>().enabled = false;
            }
        }
        if (Controller.player_object == 8)
        {
            if (Controller.player_object_08 == 0)
            {
                GetComponent<Image>().enabled = true;
                button_next.GetComponent<Image>().enabled = false;
                button_item_b.GetComponent<Image>().enabled = false;
                button_item_c.GetComponent<Image>().enabled = false;
                price.GetComponent<Text>().enabled = true;
                price.GetComponent<Text>().text = Controller.player_object_08_price.ToString("f0");
            }
            else
            {
                GetComponent<Image>().enabled = false;
                button_next.GetComponent<Image>().enabled = true;
                button_item_b.GetComponent<Image>().enabled = true;
                button_item_c.GetComponent<Image>().enabled = true;
                price.GetComponent<Text>().enabled = false;
            }
        }
    }

    /// <summary>
    /// Charges for the item selected in Controller.player_object. Only the balance and price are
    /// compared; the owned flag is not read, and a purchase simply sets it to 1. A balance equal to
    /// the price is enough: with money 300 and price 300 the balance becomes 0 and the item is
    /// marked owned.
    /// </summary>
    public virtual void Buy()
    {
        if (Controller.player_object == 1)
        {
            if (Controller.money >= Controller.player_object_01_price)
            {
                // Example: money 500 and price 300 leave 200, which is then written under the
                // money key.
                Controller.money -= Controller.player_object_01_price;
                Controller.player_object_01 = 1;
                // PlayerPrefs.SetInt stores the flag and balance under these keys. Unity writes
                // preferences to disk when it saves them, such as on quit.
                PlayerPrefs.SetInt("player_object_01", Controller.player_object_01);
                PlayerPrefs.SetInt("money", Controller.money);
                // DontRequireReceiver stops an error if nothing on Audio_Controller handles
                // Audio_Money. Find still has to return the object, though, or SendMessage is
                // called on null and throws.
                GameObject.Find("Audio_Controller").SendMessage("Audio_Money", SendMessageOptions.DontRequireReceiver);
            }
            else
            {
                // Failure path: money is unchanged, nothing is saved, and a new copy of the shop
                // prefab is created on every failed attempt.
                GameObject.Find("Audio_Controller").SendMessage("Audio_Cant", SendMessageOptions.DontRequireReceiver);
                Object.Instantiate(shop);
            }
        }
        if (Controller.player_object == 2)
        {
            if (Controller.money >= Controller.player_object_02_price)
            {
                Controller.money -= Controller.player_object_02_price;
                // Items 2 to 8 save the balance before the flag, the reverse of item 1; both keys
                // end up written either way.
                PlayerPrefs.SetInt("money", Controller.money);
                Controller.player_object_02 = 1;
                PlayerPrefs.SetInt("player_object_02", Controller.player_object_02);
                GameObject.Find("Audio_Controller").SendMessage("Audio_Money", SendMessageOptions.DontRequireReceiver);
            }
            else
            {
                GameObject.Find("Audio_Controller").SendMessage("Audio_Cant", SendMessageOptions.DontRequireReceiver);
                Object.Instantiate(shop);
            }
        }
        if (Controller.player_object == 3)
        {
            if (Controller.money >= Controller.player_object_03_price)
            {
                Controller.money -= Controller.player_object_03_price;
                PlayerPrefs.SetInt("money", Controller.money);
                Controller.player_object_03 = 1;
                PlayerPrefs.SetInt("player_object_03", Controller.player_object_03);
                GameObject.Find("Audio_Controller").SendMessage("Audio_Money", SendMessageOptions.DontRequireReceiver);
            }
            else
            {
                GameObject.Find("Audio_Controller").SendMessage("Audio_Cant", SendMessageOptions.DontRequireReceiver);
                Object.Instantiate(shop);
            }
        }
        if (Controller.player_object == 4)
        {
            if (Controller.money >= Controller.player_object_04_price)
            {
                Controller.money -= Controller.player_object_04_price;
                PlayerPrefs.SetInt("money", Controller.money);
                Controller.player_object_04 = 1;
                PlayerPrefs.SetInt("player_object_04", Controller.player_object_04);
                GameObject.Find("Audio_Controller").SendMessage("Audio_Money", SendMessageOptions.DontRequireReceiver);
            }
            else
            {
                GameObject.Find("Audio_Controller").SendMessage("Audio_Cant", SendMessageOptions.DontRequireReceiver);
                Object.Instantiate(shop);
            }
        }
        if (Controller.player_object == 5)
        {
            if (Controller.money >= Controller.player_object_05_price)
            {
                Controller.money -= Controller.player_object_05_price;
                PlayerPrefs.SetInt("money", Controller.money);
                Controller.player_object_05 = 1;
                PlayerPrefs.SetInt("player_object_05", Controller.player_object_05);
                GameObject.Find("Audio_Controller").SendMessage("Audio_Money", SendMessageOptions.DontRequireReceiver);
            }
            else
            {
                GameObject.Find("Audio_Controller").SendMessage("Audio_Cant", SendMessageOptions.DontRequireReceiver);
                Object.Instantiate(shop);
            }
        }
        if (Controller.player_object == 6)
        {
            if (Controller.money >= Controller.player_object_06_price)
            {
                Controller.money -= Controller.player_object_06_price;
                PlayerPrefs.SetInt("money", Controller.money);
                Controller.player_object_06 = 1;
                PlayerPrefs.SetInt("player_object_06", Controller.player_object_06);
                GameObject.Find("Audio_Controller").SendMessage("Audio_Money", SendMessageOptions.DontRequireReceiver);
            }
            else
            {
                GameObject.Find("Audio_Controller").SendMessage("Audio_Cant", SendMessageOptions.DontRequireReceiver);
                Object.Instantiate(shop);
            }
        }
        if (Controller.player_object == 7)
        {
            if (Controller.money >= Controller.player_object_07_price)
            {
                Controller.money -= Controller.player_object_07_price;
                PlayerPrefs.SetInt("money", Controller.money);
                Controller.player_object_07 = 1;
                PlayerPrefs.SetInt("player_object_07", Controller.player_object_07);
                GameObject.Find("Audio_Controller").SendMessage("Audio_Money", SendMessageOptions.DontRequireReceiver);
            }
            else
            {
                GameObject.Find("Audio_Controller").SendMessage("Audio_Cant", SendMessageOptions.DontRequireReceiver);
                Object.Instantiate(shop);
            }
        }
        // Last block: a selection outside 1 to 8 makes Buy do nothing at all, with no sound and no
        // shop.
        if (Controller.player_object == 8)
        {
            if (Controller.money >= Controller.player_object_08_price)
            {
                Controller.money -= Controller.player_object_08_price;
                PlayerPrefs.SetInt("money", Controller.money);
                Controller.player_object_08 = 1;
                PlayerPrefs.SetInt("player_object_08", Controller.player_object_08);
                GameObject.Find("Audio_Controller").SendMessage("Audio_Money", SendMessageOptions.DontRequireReceiver);
            }
            else
            {
                GameObject.Find("Audio_Controller").SendMessage("Audio_Cant", SendMessageOptions.DontRequireReceiver);
                Object.Instantiate(shop);
            }
        }
    }

} // class Button_item_a_buy
