using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;




/// <summary>
/// Remembers which inventory button opened the options menu so focus and interactivity can return
/// to it.
/// </summary>
public class CurrentSelected : MonoBehaviour
{
    public GameObject lastPressed;
    [SerializeField] GameObject optionsMenu;
    public void Pressed()
    {
        lastPressed = EventSystem.current.currentSelectedGameObject;
    }

    public void ClosedOptions() //puts you back on the item you selected
    {
        EventSystem.current.SetSelectedGameObject(lastPressed, new BaseEventData(EventSystem.current));
    }

    /// <summary>
    /// Does nothing until Pressed has set lastPressed.
    /// </summary>
    void Update() //not interactable while options is open
    {
        if (lastPressed == null) return;
        if (optionsMenu.activeInHierarchy)
        {
            lastPressed.GetComponent<Button>().interactable = false;
        } else {
            lastPressed.GetComponent<Button>().interactable = true;
        }
    }
}
