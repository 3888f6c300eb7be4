/*
 * Opens the options menu only when the slot of the last pressed button holds an item.
 */
using UnityEngine;

public class OpenOptionsMenu : MonoBehaviour
{
    [SerializeField] GameObject optionsMenu;
    [SerializeField] GameObject canvas;

    public void OpenMenu()
    {
        if (canvas.GetComponent<CurrentSelected>().lastPressed.GetComponentInParent<ItemSlot>().isFull)
        {
            optionsMenu.SetActive(true);
        }
    }

}
