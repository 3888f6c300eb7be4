/*
 * On player contact, stores the position of this instance's checkPoint in
 * PlayerManager.lastCheckPointPos.
 */
using UnityEngine;

public class CheckpointRespawn : MonoBehaviour
{
    public bool isTouched;
    public GameObject checkPoint;

    void OnTriggerEnter(Collider collision)
    {
        if (collision.transform.tag == "Player")
        {
            isTouched = true;
            PlayerManager.lastCheckPointPos = checkPoint.transform.position;
        }
    }

}
