/*
 * Drives the settings screen. It copies the slider value into the static volumeNum each frame,
 * toggles the windowed label, steps the volume by 1 within 0–10, and selects newGame.
 */
using UnityEngine;
using TMPro;
using UnityEngine.UI;
using UnityEngine.EventSystems;
 
public class SettingsManager : MonoBehaviour
{
    [SerializeField] TMP_Text windowedText;

    [SerializeField] Slider volumeSlider;

    [SerializeField] GameObject newGame;
    /// <summary>
    /// The field is static, so the last value stays readable in later scenes, such as
    /// DeathSceneManager's volume.
    /// </summary>
    public static float volumeNum;
 

    private void Update() 
    {
        // The value is copied every frame, so changes made with the slider or with the buttons
        // both reach volumeNum.
        volumeNum = volumeSlider.value;
    }

    public void Windowed()
    {
        if (windowedText.text == "Yes")
        {
            windowedText.text = "No";
        } else 
        {
            windowedText.text = "Yes";
        }
    }

    public void VolumeUp()
    {
        // The exact compare with 10 stops the step at the top; for example, 9 becomes 10 and then
        // stays there.
        if (volumeSlider.value != 10)
        {
            volumeSlider.value += 1;

        }
    }

    public void VolumeDown()
    {
        if (volumeSlider.value != 0)
        {
            volumeSlider.value -= 1;
        }
    }

    public void SelectedInMainMenu()
    {
        EventSystem.current.SetSelectedGameObject(newGame, new BaseEventData(EventSystem.current));
    }
}
