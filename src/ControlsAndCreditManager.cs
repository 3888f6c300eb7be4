/*
 * Selects the main menu's newGame object, so keyboard or pad navigation starts from it.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;


public class ControlsAndCreditManager : MonoBehaviour
{
    [SerializeField] GameObject newGame;
    public void SetSelectedInMainMenu() //sets the selected in main menu
    {
        EventSystem.current.SetSelectedGameObject(newGame, new BaseEventData(EventSystem.current));
    }
}
