/*
 * Sits on a door or motor box: the player entering makes it DoorsState's currentDoor, and once
 * doorManager holds true for its tag, the object it opens is switched on.
 */
using UnityEngine;

public class DoorOutput : MonoBehaviour
{
    public string doorKey;
    [SerializeField] GameObject opens;
    DoorsState doorsState;

    void Start()
    {
        doorsState = FindObjectOfType<DoorsState>();
    }

    void Update()
    {
        if (doorsState.doorManager.TryGetValue(tag, out bool open) && open)
        {
            opens.SetActive(true);
        }
    }

    void OnTriggerEnter(Collider other)
    {
        if (other.tag == "Player")
        {
            doorsState.currentDoor = gameObject;
        }
    }
}
