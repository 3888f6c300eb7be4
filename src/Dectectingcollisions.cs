/*
 * Tracks what the player's trigger touches. A pickup tag, plain or "Dropped", sets collided and
 * collidedObject, which PickUpItemsReworked reads every frame. A keypad door tag raises a flag, so
 * that E opens the keypad and the right code is set on it. Leaving any trigger clears both keypad
 * flags.
 */
using System.Collections.Generic;
using UnityEngine;

public class DectectingCollisions : MonoBehaviour
{
    public bool collided;
    public GameObject collidedObject;
    /// <summary>
    /// Both plain and "Dropped" tags count as pickups, so an item dropped back into the world can
    /// be touched again.
    /// </summary>
    private List<string> tagsList = new List<string>() {"Knife", "Handle", "Remote",  "Rock", "Key103", "StoreRoomKey", "Screwdriver", "Gear", "Crowbar", "CottageKey", 
    "Knife Dropped", "Handle Dropped", "Remote Dropped", "Rock Dropped",  "Key103 Dropped", "StoreRoomKey Dropped", "Screwdriver Dropped", "Gear Dropped", "Crowbar Dropped", "CottageKey Dropped"};
    private List<string> droppedList = new List<string>() {"Knife Dropped", "Handle Dropped", "Remote Dropped", "Rock Dropped",  "Key103 Dropped", "StoreRoomKey Dropped", "Screwdriver Dropped", "Gear Dropped", "Crowbar Dropped", "CottageKey Dropped"};
    [SerializeField] GameObject keypad;
    public bool keyPad15isActive;
    public bool keyPad104isActive;


    void Update()
    {
        if (Input.GetKeyDown(KeyCode.E) && keyPad15isActive == true)
        {
            keypad.SetActive(true);
        }

        if (Input.GetKeyDown(KeyCode.E) && keyPad104isActive == true)
        {
            keypad.SetActive(true);
        }


        // Answer is rewritten on every frame while a flag is set. If both flags are true, door
        // 104's code wins.
        if (keyPad104isActive == true)
        {
            keypad.GetComponent<Keypad>().Answer = "3527";
        }
        else if (keyPad15isActive == true)
        {
            keypad.GetComponent<Keypad>().Answer = "6519";
        }
    }

    public void OnTriggerEnter(Collider other)
    {
        if(tagsList.Contains(other.gameObject.tag))
        {
            collided = true;
            collidedObject = other.gameObject;
        }
        
        if (other.gameObject.tag == "KeyPadDoor15")
        {
            keyPad15isActive = true;
        }

        if (other.gameObject.tag == "KeyPadDoor104")
        {
            keyPad104isActive = true;
        }

    }

    public void OnTriggerExit(Collider other)
    {
        if(tagsList.Contains(other.gameObject.tag))
        {
            collided = false;
            collidedObject = null;
        }

        // On leaving a dropped item, its box collider is turned off. It raises no more triggers
        // until OptionsManager.Equipt turns the collider on again.
        if(droppedList.Contains(other.gameObject.tag))
        {
            other.gameObject.GetComponent<BoxCollider>().enabled = false;
        }

        // Any exit clears both flags, even an exit from a trigger that has nothing to do with a
        // keypad.
        keyPad104isActive = false;
        keyPad15isActive = false;
    }

}
