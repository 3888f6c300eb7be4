/*
 * When a collider named exactly Item enters, the assigned item, which need not be the entering
 * object, is sent to respawnPoint and made kinematic so it stays there.
 */
using UnityEngine;

public class ItemDropRespawn : MonoBehaviour
{
    public GameObject respawnPoint;
    public GameObject item;
    public Rigidbody itemRigidbody;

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
        if (other.name == "Item")
        {
            item.transform.position = respawnPoint.transform.position;
            itemRigidbody.isKinematic = true;
        }
    }
}
