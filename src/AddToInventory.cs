/*
 * AddInventory takes the object at child path 0, 3, 0 under this one and puts it in the first slot
 * tagged Empty, checking slot1 through slot9 in order. It scales the item to 50 and retags that
 * slot Full. Slot tags are the only record of which slots are taken, so both tag names must exist
 * in the Tag Manager. If all nine slots are Full, the loop ends and the item stays where it was.
 */
using UnityEngine;
using TMPro;

public class AddToInventory : MonoBehaviour
{
    private GameObject[] itemSlots;
    [SerializeField] private GameObject slot1;
    [SerializeField] private GameObject slot2;
    [SerializeField] private GameObject slot3;
    [SerializeField] private GameObject slot4;
    [SerializeField] private GameObject slot5;
    [SerializeField] private GameObject slot6;
    [SerializeField] private GameObject slot7;
    [SerializeField] private GameObject slot8;
    [SerializeField] private GameObject slot9;

    public void AddInventory()
    {
        // GetChild throws if any child along this path is missing.
        Transform currentItem = gameObject.transform.GetChild(0).GetChild(3).GetChild(0);

        //Adds item slot objects to an arrat as they get assigned in inspector, the order is inconsistent
        itemSlots = new GameObject[9];
        itemSlots[0] = slot1;
        itemSlots[1] = slot2;
        itemSlots[2] = slot3;
        itemSlots[3] = slot4;
        itemSlots[4] = slot5;
        itemSlots[5] = slot6;
        itemSlots[6] = slot7;
        itemSlots[7] = slot8;
        itemSlots[8] = slot9;

        //loops until the item is placed into an open inventory slot
        for (int i = 0; i <= 8; i++)
        {
            //if a slot doesn't have an item, the item is placed, the scale resized and the slot set as full
            if (itemSlots[i].tag == "Empty")
            {
                currentItem.transform.parent = itemSlots[i].transform;
                currentItem.GetComponent<Transform>().position = itemSlots[i].GetComponent<Transform>().position;
                currentItem.GetComponent<Transform>().localScale = new Vector3(50, 50, 50);
                itemSlots[i].tag = "Full";
                return;
            }
        }
    }
}
