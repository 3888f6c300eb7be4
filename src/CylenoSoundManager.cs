/*
 * PlaySound swaps the clip on the single source and restarts it, so a new sound cuts off the
 * previous one.
 */
using UnityEngine;

public class CylenoSoundManager : MonoBehaviour
{
    public AudioSource _aSource;
    public AudioClip[] AudioClips;

    // Start is called before the first frame update
    void Start()
    {
        
    }

    public void PlaySound(int currentSound)
    {
        
        _aSource.clip = AudioClips[currentSound];
        _aSource.Play();
        
    }
}
