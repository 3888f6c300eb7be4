/*
 * Button handlers for the main menu. They quit the game, start the fade by activating fadeAnim, or
 * move the UI selection to the first control of the settings, controls or credits screen.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.EventSystems;

public class MainMenu : MonoBehaviour
{
    [SerializeField] GameObject firstSelected;
    [SerializeField] GameObject firstSelectedControls;
    [SerializeField] GameObject firstSelectedCredits;
    public GameObject fadeAnim;
    public void ExitGame()
    {
        // Application.Quit has no effect when running inside the editor.
        Application.Quit();
    }

    public void SelectedInSettings()
    {
        EventSystem.current.SetSelectedGameObject(firstSelected, new BaseEventData(EventSystem.current));
    }

    public void SelectedInControls()
    {
        EventSystem.current.SetSelectedGameObject(firstSelectedControls, new BaseEventData(EventSystem.current));
    }

    public void SelectedInCredits()
    {
        EventSystem.current.SetSelectedGameObject(firstSelectedCredits, new BaseEventData(EventSystem.current));
    }

    public void FadeOutAnim()
    {
        fadeAnim.SetActive(true);
    }
}
