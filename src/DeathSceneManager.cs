/*
 * Plays a video on a raw image when the scene starts and hides the image once playback reaches its
 * end. Each frame it keeps the video's audio volume in step with SettingsManager.volumeNum, and on
 * request it loads the main menu.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using UnityEngine.Video;

public class DeathSceneManager : MonoBehaviour
{
    [SerializeField] VideoPlayer vidPlayer;
    [SerializeField] RawImage vidImage;
    [SerializeField] GameObject BG;
    private void Start() 
    {
        vidImage.GetComponent<RawImage>().enabled = true;
        vidPlayer.GetComponent<VideoPlayer>().loopPointReached += EndReached;
    }

    private void Update() 
    {
        // Keypad9 shows BG.
        if (Input.GetKeyDown(KeyCode.Keypad9))
        {
           BG.SetActive(true);
        }
        // volumeNum holds the 0–10 slider value, so dividing it by 10 gives a 0–1 volume; for
        // example, 7 becomes 0.7.
        vidPlayer.GetComponent<VideoPlayer>().SetDirectAudioVolume(0, SettingsManager.volumeNum/10);

    }

    void EndReached(VideoPlayer vp)
    {
        vidPlayer.GetComponent<VideoPlayer>().Stop();
        vidImage.GetComponent<RawImage>().enabled = false;
    }

    public void ExitToMenu()
    {
        SceneManager.LoadScene("Main Menu", LoadSceneMode.Single);
    }
}
