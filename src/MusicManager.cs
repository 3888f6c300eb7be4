/*
 * ChangeMusic plays Music[index] and records the index in CurrentTrack, which the ChangeMusic
 * triggers compare against before switching.
 */
using UnityEngine;

public class MusicManager : MonoBehaviour
{

	private AudioSource _aSource;
	public AudioClip[] Music;
	public int CurrentTrack;

	void Start()
	{
		_aSource = GetComponent<AudioSource>();
	}

	public void ChangeMusic(int _currentMusic)
    {
		_aSource.clip = Music[_currentMusic];
		_aSource.Play();
		CurrentTrack = _currentMusic;
    }

}
