/*
 * Raises vcam to priority 1 while the player is inside the trigger and drops it to 0 on exit, so
 * Cinemachine makes it live only while it outranks the other cameras.
 */
using UnityEngine;
using Cinemachine;

public class ColliderCamPan : MonoBehaviour
{
    [SerializeField] private CinemachineVirtualCamera vcam;

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.tag == "Player")
        {
           vcam.Priority = 1;
        }
    }

    void OnTriggerExit(Collider other)
    {
        if (other.gameObject.tag == "Player")
        {
            vcam.Priority = 0;
        }
    }
}
