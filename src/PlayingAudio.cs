/*
 * Plays the AudioSource on this same object when called.
 */
using UnityEngine;

public class PlayingAudio : MonoBehaviour
{
    
    public void PlayAudio()
    {
        GetComponent<AudioSource>().Play();
    }
}
