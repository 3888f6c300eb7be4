/*
 * Holds the maps between plain item tags and their "Dropped" forms, which are filled in Start.
 * Each frame it reads collidedObject from the player's DectectingCollisions. On E it plays the
 * pick-up animation, spawns a UI-layer copy of that item under parentPickUp and shows the
 * dialogue. AddToInventoryReworked then stores the copy and hides the world object.
 */
using System.Collections.Generic;
using UnityEngine;

public class PickUpItemsReworked : MonoBehaviour
{
    [SerializeField] GameObject player;
    [SerializeField] GameObject knife;
    [SerializeField] GameObject handle;
    [SerializeField] GameObject rock;
    [SerializeField] GameObject remote;
    [SerializeField] GameObject parentPickUp;
    public GameObject pickedUpItem;
    [SerializeField] GameObject dialogue;
    public GameObject collisionObject;


    /// <summary>
    /// AddToInventoryReworked and OptionsManager look up inInventory, which maps plain tags to
    /// "Dropped" tags. convertBack is the reverse map.
    /// </summary>
    public Dictionary<string, string> inInventory = new Dictionary<string, string>();
    public Dictionary<string, string> convertBack = new Dictionary<string, string>();

    public Animator _playerAnim;

    /// <summary>
    /// Both maps stay empty until Start runs, so a lookup made earlier throws KeyNotFoundException.
    /// </summary>
    void Start()
    {
        inInventory.Add("Knife", "Knife Dropped");
        inInventory.Add("Handle", "Handle Dropped");
        inInventory.Add("Remote", "Remote Dropped");
        inInventory.Add("Rock", "Rock Dropped");
        inInventory.Add("Key103", "Key103 Dropped");
        inInventory.Add("StoreRoomKey", "StoreRoomKey Dropped");
        inInventory.Add("Screwdriver", "Screwdriver Dropped");
        inInventory.Add("Gear", "Gear Dropped");
        inInventory.Add("Crowbar", "Crowbar Dropped");
        inInventory.Add("CottageKey", "CottageKey Dropped");

        convertBack.Add("Knife Dropped", "Knife");
        convertBack.Add("Handle Dropped", "Handle");
        convertBack.Add("Remote Dropped", "Remote");
        convertBack.Add("Rock Dropped", "Rock");
        convertBack.Add("Key103 Dropped", "Key103");
        convertBack.Add("StoreRoomKey Dropped", "StoreRoomKey");
        convertBack.Add("Screwdriver Dropped", "Screwdriver");
        convertBack.Add("Gear Dropped", "Gear");
        convertBack.Add("Crowbar Dropped", "Crowbar");
        convertBack.Add("CottageKey Dropped", "CottageKey");
    }

    private void Update() 
    {
        collisionObject = player.GetComponent<DectectingCollisions>().collidedObject;
        // collisionObject is dereferenced only after collided is true. The mesh check skips items
        // already stored, whose world mesh AddToInventoryReworked hid.
        if (player.GetComponent<DectectingCollisions>().collided && Input.GetKeyDown(KeyCode.E) && collisionObject.transform.GetChild(0).GetComponent<MeshRenderer>().enabled == true)
        { 
            _playerAnim.SetTrigger("PickUp");
            GameObject whichItem = Instantiate (collisionObject, new Vector3(0,0,0), Quaternion.identity);
            pickedUpItem = whichItem;
            // The copy was made at the world origin, and with worldPositionStays false its local
            // position under parentPickUp is also zero.
            whichItem.transform.SetParent(parentPickUp.transform, false);
            whichItem.GetComponent<Transform>().localScale = new Vector3(75, 75, 75);
            whichItem.layer = LayerMask.NameToLayer("UI");
            // Only the copy and its first child move to the UI layer.
            whichItem.transform.GetChild(0).gameObject.layer = LayerMask.NameToLayer("UI");
            dialogue.SetActive(true);
        }
    }
}
