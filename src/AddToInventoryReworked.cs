/*
 * Moves the item preview held under the pick-up manager into the first inventory slot tagged
 * "Empty", and hides the world object it was copied from. The world object is found through
 * PickUpItemsReworked.collisionObject, and its tag is swapped to the "Dropped" form from
 * inInventory. Each slot keeps its state in its tag, "Empty" or "Full", which InventoryShift and
 * ItemSlot read every frame.
 */
using UnityEngine;
using UnityEngine.UI;

public class AddToInventoryReworked : MonoBehaviour
{
    [SerializeField] GameObject[] itemSlots;
    [SerializeField] GameObject pickUpManager;
    [SerializeField] GameObject itemPickUpManager;
    [SerializeField] GameObject optionsManager;


    public void AddInventory()
    {
        // With every slot full the pickup is refused as No refuses it, and the world object stays.
        if (!System.Array.Exists(itemSlots, slot => slot.tag == "Empty"))
        {
            No();
            return;
        }
        // Only the mesh on the first child is hidden; the object itself stays.
        // OptionsManager.Equipt later finds it by its "Dropped" tag and shows it again.
        itemPickUpManager.GetComponent<PickUpItemsReworked>().collisionObject.transform.GetChild(0).GetComponent<MeshRenderer>().enabled = false;
        // For example, "Knife" becomes "Knife Dropped". A tag missing from inInventory makes the
        // lookup throw KeyNotFoundException.
        string newTag = itemPickUpManager.GetComponent<PickUpItemsReworked>().inInventory[itemPickUpManager.GetComponent<PickUpItemsReworked>().collisionObject.tag];
        itemPickUpManager.GetComponent<PickUpItemsReworked>().collisionObject.tag = newTag;




        Transform pickedUpItem = pickUpManager.transform.GetChild(0);

        if (pickedUpItem.tag == "Knife") 
        {
            GetComponentInParent<WhereIsKnife>().knifeInInvent = true;
        }


        // Nine slots are assumed; itemSlots needs at least nine entries.
        for (int i = 0; i <= 8; i++)
        {
            if (itemSlots[i].tag == "Empty")
            {
                pickedUpItem.transform.SetParent(itemSlots[i].transform, false);
                // The local offset and scale are what the slot layout uses, and they replace the
                // 75 scale given at pick-up.
                pickedUpItem.GetComponent<Transform>().localPosition = new Vector3(0, 0, -30);
                pickedUpItem.GetComponent<Transform>().localScale = new Vector3(50, 50, 50);

                // Marking the slot "Full" here is what keeps the next pick-up out of this slot.
                itemSlots[i].tag = "Full";
  


                break;
            }     
        }
    }


    public void No()
    {
        // Only the preview copy is destroyed, so the world item stays where it was.
        Destroy(pickUpManager.transform.GetChild(0).gameObject);
    }



}
