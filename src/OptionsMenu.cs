using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

/// <summary>
/// Equip and unequip buttons for one inventory slot's options menu, driven entirely by the "Equipt"
/// and "Equipping" tags.
/// </summary>
public class OptionsMenu : MonoBehaviour
{
    [SerializeField] Button equipButton;
    [SerializeField] Button unequiptButton;
    [SerializeField] Canvas mainCanvas;

    /// <summary>
    /// Only one item may be equipping or equipped at a time, so the scene-wide tag lookups block a
    /// second equip.
    /// </summary>
    public void EquipTheItem()
    {
        if (GameObject.FindGameObjectWithTag("Equipt") == null && GameObject.FindGameObjectWithTag("Equipping") == null)
        {
            // The item of the slot whose button opened this menu.
            mainCanvas.GetComponent<CurrentSelected>().lastPressed.GetComponentInParent<ItemSlot>().child.tag = "Equipping";
            EventSystem.current.SetSelectedGameObject(unequiptButton.gameObject, new BaseEventData(EventSystem.current));
        }
    }


    /// <summary>
    /// Polls tags every frame, so equip becomes clickable again as soon as no object carries either
    /// tag.
    /// </summary>
    private void Update() 
    {
        if (GameObject.FindGameObjectWithTag("Equipt") != null || GameObject.FindGameObjectWithTag("Equipping") != null)
        {
            equipButton.interactable = false;
        }
        if (GameObject.FindGameObjectWithTag("Equipt") == null && GameObject.FindGameObjectWithTag("Equipping") == null)
        {
            equipButton.interactable = true;
        }
        // Swaps to the unequip button but never swaps back here; UnequipIten, which clears the tag,
        // restores the equip button.
        GameObject item = mainCanvas.GetComponent<CurrentSelected>().lastPressed.GetComponentInParent<ItemSlot>().child;
        if (item.tag == "Equipt" || item.tag == "Equipping")
        {
            equipButton.gameObject.SetActive(false);
            unequiptButton.gameObject.SetActive(true);
        }
    }
}
