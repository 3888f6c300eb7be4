using UnityEngine;
using UnityEngine.EventSystems;

/// <summary>
/// Unequips by destroying the object tagged "Equipping" and clearing the "Equipt" tag, then shows
/// the equip button again in place of this one.
/// </summary>
public class UnequipIten : MonoBehaviour
{
    [SerializeField] GameObject equipButton;
    public void Unequip()
    {
        GameObject equippedItem = GameObject.FindGameObjectWithTag("Equipping");
        GameObject equipt = GameObject.FindGameObjectWithTag("Equipt");   
        Destroy(equippedItem);
        // Throws if nothing is tagged "Equipt"; callers must only offer unequip after an equip has
        // been completed.
        equipt.tag = "Untagged";
        equipButton.SetActive(true);
        gameObject.SetActive(false);
        EventSystem.current.SetSelectedGameObject(equipButton, new BaseEventData(EventSystem.current));
    }
}
