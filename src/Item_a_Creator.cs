/*
 * Spawns the object for the selected item, choosing among the item_a prefabs by
 * Controller.player_object (1 to 8). Start does this once after a short delay. Item_a_Update swaps
 * the object named Player for a fresh copy of the selected prefab.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

[System.Serializable]
public class Item_a_Creator : MonoBehaviour
{
    public GameObject item_a_01;
    public GameObject item_a_02;
    public GameObject item_a_03;
    public GameObject item_a_04;
    public GameObject item_a_05;
    public GameObject item_a_06;
    public GameObject item_a_07;
    public GameObject item_a_08;
    public GameObject item_a_09;
    public GameObject item_a_10;

    /// <summary>
    /// As a coroutine, Start waits about 0.01 seconds before reading player_object, so it uses the
    /// value present after that delay rather than at scene load. A value outside 1 to 8 spawns
    /// nothing.
    /// </summary>
    public virtual IEnumerator Start()
    {
        yield return new WaitForSeconds(0.01f);
        if (Controller.player_object == 1)
        {
            Object.Instantiate(item_a_01);
        }
        if (Controller.player_object == 2)
        {
            Object.Instantiate(item_a_02);
        }
        if (Controller.player_object == 3)
        {
            Object.Instantiate(item_a_03);
        }
        if (Controller.player_object == 4)
        {
            Object.Instantiate(item_a_04);
        }
        if (Controller.player_object == 5)
        {
            Object.Instantiate(item_a_05);
        }
        if (Controller.player_object == 6)
        {
            Object.Instantiate(item_a_06);
        }
        if (Controller.player_object == 7)
        {
            Object.Instantiate(item_a_07);
        }
        if (Controller.player_object == 8)
        {
            Object.Instantiate(item_a_08);
        }
    }

    /// <summary>
    /// Needs an active object named Player: if Find returns null, the .gameObject access throws
    /// before anything is created. Destroy only takes effect at the end of the frame, so the old
    /// and new objects exist together until then. A selection outside 1 to 8 leaves Player in
    /// place.
    /// </summary>
    public virtual void Item_a_Update()
    {
        if (Controller.player_object == 1)
        {
            Object.Destroy(GameObject.Find("Player").gameObject);
            Object.Instantiate(item_a_01);
        }
        if (Controller.player_object == 2)
        {
            Object.Destroy(GameObject.Find("Player").gameObject);
            Object.Instantiate(item_a_02);
        }
        if (Controller.player_object == 3)
        {
            Object.Destroy(GameObject.Find("Player").gameObject);
            Object.Instantiate(item_a_03);
        }
        if (Controller.player_object == 4)
        {
            Object.Destroy(GameObject.Find("Player").gameObject);
            Object.Instantiate(item_a_04);
        }
        if (Controller.player_object == 5)
        {
            Object.Destroy(GameObject.Find("Player").gameObject);
            Object.Instantiate(item_a_05);
        }
        if (Controller.player_object == 6)
        {
            Object.Destroy(GameObject.Find("Player").gameObject);
            Object.Instantiate(item_a_06);
        }
        if (Controller.player_object == 7)
        {
            Object.Destroy(GameObject.Find("Player").gameObject);
            Object.Instantiate(item_a_07);
        }
        if (Controller.player_object == 8)
        {
            Object.Destroy(GameObject.Find("Player").gameObject);
            Object.Instantiate(item_a_08);
        }
    }

} // class Item_a_Creator
