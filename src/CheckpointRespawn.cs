/*
 * On player contact, stores the position of the static checkPoint, which every instance shares, in
 * PlayerManager.lastCheckPointPos.
 */
using UnityEngine;

public class CheckpointRespawn : MonoBehaviour
{
    public bool isTouched;
    public static GameObject checkPoint;

    void OnTriggerEnter(Collider collision)
    {
        if (collision.transform.tag == "Player")
        {
            isTouched = true;
            PlayerManager.lastCheckPointPos = checkPoint.transform.position;
        }
    }

}
