/*
 * Every frame keeps the player and the playabledirector object mutually exclusive according to
 * isCutscenePlaying, so any other script that toggles either object is overridden on the next
 * frame.
 */
using UnityEngine;

public class CutsceneManager : MonoBehaviour
{
    public GameObject player;
    public GameObject playabledirector;
    public bool isCutscenePlaying;

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        if (isCutscenePlaying)
        {
            player.SetActive(false);
            playabledirector.SetActive(true);
        }
        else if (!isCutscenePlaying)
        {
            player.SetActive(true);
            playabledirector.SetActive(false);
        }
    }
}
