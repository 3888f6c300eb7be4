/*
 * Acts on the item in the slot whose button was pressed last; Update refreshes that button from
 * CurrentSelected. Equipt sends the item back to the world. Use tries the item as the current
 * door's key.
 */
using UnityEngine;
using UnityEngine.UI;

public class OptionsManager : MonoBehaviour
{
    [SerializeField] GameObject canvas;
    GameObject itemButton;
    [SerializeField] GameObject duplicate;
    [SerializeField] GameObject[] itemSlots;
    [SerializeField] GameObject doorManager;
    [SerializeField] GameObject notAllowedPopUp;
    [SerializeField] GameObject pickUpItemsManager;

    private void Update() 
    {
        itemButton = canvas.GetComponent<CurrentSelected>().lastPressed;
    }

    public void Equipt()
    {

        
        // The slot item's plain tag is mapped to its "Dropped" form, and a world object with that
        // tag is found. If several objects share the tag, FindGameObjectWithTag returns only one
        // of them.
        GameObject newWorldItem = GameObject.FindGameObjectWithTag(pickUpItemsManager.GetComponent<PickUpItemsReworked>().inInventory[itemButton.GetComponentInParent<ItemSlot>().child.tag]);
        newWorldItem.transform.GetChild(0).GetComponent<MeshRenderer>().enabled = true;
        newWorldItem.GetComponent<BoxCollider>().enabled = true;
        // convertBack restores the plain tag, so DectectingCollisions treats the object as a fresh
        // pickup again.
        string newTag = pickUpItemsManager.GetComponent<PickUpItemsReworked>().convertBack[newWorldItem.tag];
        newWorldItem.tag = newTag;

        if (newWorldItem.tag == "Knife") 
        {
            canvas.GetComponent<WhereIsKnife>().knifeInInvent = false;
        }


      
        Destroy(itemButton.GetComponentInParent<ItemSlot>().child);
        // The button's parent is the slot, so tagging it "Empty" frees the slot for
        // AddToInventoryReworked.
        itemButton.transform.parent.tag = "Empty";

        foreach (GameObject slot in itemSlots)
        {
            slot.GetComponent<ItemSlot>().isFirst = false;
        }
    }

    public void Use()
    {

        // The item matches when its tag equals the door's doorKey string; for example, a "Key103"
        // item matches a door whose doorKey is "Key103".
        if (doorManager.GetComponent<DoorsState>().currentDoor.GetComponent<DoorOutput>().doorKey == itemButton.GetComponentInParent<ItemSlot>().child.tag)
        { 
            doorManager.GetComponent<DoorsState>().doorManager[doorManager.GetComponent<DoorsState>().currentDoor.tag] = true;
            canvas.GetComponent<AudioSource>().Play();
            if (doorManager.GetComponent<DoorsState>().currentDoor.tag == "Motorbox")
            {
                doorManager.GetComponent<DoorsState>().motorCount += 1;
            }
            // This is checked on every matching use. The Use whose Motorbox match takes motorCount
            // from 2 to 3 is the one that sets motorBoxComplete.
            if (doorManager.GetComponent<DoorsState>().motorCount == 3)
            {
                canvas.GetComponent<WhereIsKnife>().motorBoxComplete = true;
            }
        } 
        else 
        {
            // A wrong item shows the not-allowed popup.
            notAllowedPopUp.SetActive(true);
        }
    }
}
