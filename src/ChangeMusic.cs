/*
 * Entering as the player switches MusicManager to track ChangeMusicNo, and skips the call when
 * that track is already current so the music does not restart.
 */
using UnityEngine;

public class ChangeMusic : MonoBehaviour
{

	public int ChangeMusicNo;

    private void OnTriggerEnter(Collider other)
    {
		if (other.tag == "Player")
        {
			if (GameObject.FindGameObjectWithTag("AudioController").GetComponent<MusicManager>().CurrentTrack != ChangeMusicNo)
            {
				GameObject.FindGameObjectWithTag("AudioController").GetComponent<MusicManager>().ChangeMusic(ChangeMusicNo);
			}
		}
	}
}
