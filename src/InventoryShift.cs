/*
 * Each frame, flags the first "Full" slot as isFirst, records a flagged slot in
 * firstInventorySlot, hides "Empty" slots and shows "Full" ones.
 */
using UnityEngine;

public class InventoryShift : MonoBehaviour
{
    [SerializeField] GameObject[] itemSlots;

    public GameObject firstInventorySlot;

    private void Update()
    {
        getFirstInventorySlot();
    }

    public GameObject getFirstInventorySlot()
    {     
        // Nine slots are assumed, so itemSlots needs at least nine entries.
        for (int i = 0; i <= 8; i++)
        {
            if (itemSlots[i].tag == "Full")
            {
                itemSlots[i].GetComponent<ItemSlot>().isFirst = true;
                break;
            }     
        }

        // isFirst is never cleared here, so the last flagged slot wins. OptionsManager.Equipt
        // clears the flag on all slots.
        for (int i = 0; i <= 8; i++)
        {
            if (itemSlots[i].GetComponent<ItemSlot>().isFirst == true)
            {
                firstInventorySlot = itemSlots[i];
            }
            if (itemSlots[i].tag == "Empty")
            {
               itemSlots[i].SetActive(false);
            }
            if(itemSlots[i].tag == "Full")
            {
                itemSlots[i].SetActive(true);
            }
        }
        return firstInventorySlot;
    }
}
