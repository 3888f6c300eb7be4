/*
 * Each frame gives EventSystem focus to the first element of whichever menu has just opened, and
 * shows icon only while the inventory is open. A count of 1 means that menu has not received focus
 * since it opened. Selecting sets the count to 0, and while another menu or none is open the counts
 * of the other menus go back to 1.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class FirstSelected : MonoBehaviour
{
    [SerializeField] private GameObject firstItemSlot;
    [SerializeField] private GameObject inventory;
    [SerializeField] private GameObject firstDialogue;
    [SerializeField] private GameObject dialogue;
    [SerializeField] private GameObject firstOption;
    [SerializeField] private GameObject optionsMenu;
    [SerializeField] private GameObject icon;
    //countds are for helping the script sense openning of a new menu item
    int inventoryCount = 1, dialogueCount = 1, optionsCount = 1;

    void Update()
    {
        EventSystem eventSystem = EventSystem.current;

        //checks if inventory is opened and sets the selected game object to a predifined
        //slot in the inventory. The counter makes sure it only happens once per activation
        if (inventory.activeInHierarchy && !dialogue.activeInHierarchy)
        {
            // The body runs once, because the count drops to 0 and the condition then fails, so
            // this loop works as an if.
            for (int i = 1; inventoryCount == 1; i++)
            {
                eventSystem.SetSelectedGameObject(firstItemSlot, new BaseEventData(eventSystem));
                inventoryCount--;
            }
            //the inactive menus counters are reset to 1 so that they update properly
            dialogueCount = 1;
            optionsCount = 1;
        }
        //same as above except for dialog window
        else if (dialogue.activeInHierarchy)
        {
            for (int i = 1; dialogueCount == 1; i++)
            {
                eventSystem.SetSelectedGameObject(firstDialogue, new BaseEventData(eventSystem));
                dialogueCount--;
            }
            inventoryCount = 1;
            optionsCount = 1;
        }
        else if (optionsMenu.activeInHierarchy)
        {
            for (int i = 1; optionsCount == 1; i++)
            {
                eventSystem.SetSelectedGameObject(firstOption, new BaseEventData(eventSystem));
                optionsCount--;
            }
            inventoryCount = 1;
            dialogueCount = 1;
        }
        //with no menu open, each menu counts as newly opened the next time
        else
        {
            inventoryCount = 1;
            dialogueCount = 1;
            optionsCount = 1;
        }

        //checks if inventory is open and disables the cursor icon since it works with highlighting and origional old selector
        //by disabling and enabling inventory itself, we can disable the old selector ui since it is a child
        if (inventory.activeInHierarchy)
        {
            icon.SetActive(true);
        }
        else
        {
            icon.SetActive(false);
        }

    }
}
