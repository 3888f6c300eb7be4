/*
 * Any collider that enters, whatever its tag, swaps VolumeOff for VolumeOn.
 */
using UnityEngine;

public class VolumeController : MonoBehaviour
{

	public GameObject VolumeOn;
	public GameObject VolumeOff;

    private void OnTriggerEnter(Collider other)
    {
			VolumeOff.SetActive(false);
			VolumeOn.SetActive(true);
    }
}
