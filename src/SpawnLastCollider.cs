/*
 * Copies motorBoxComplete onto lastCollider every frame, so the collider works only while the
 * motor box is complete and switches off again if the flag clears.
 */
using UnityEngine;

public class SpawnLastCollider : MonoBehaviour
{
    public Collider lastCollider;
    WhereIsKnife itemCheck;

    // Start is called before the first frame update
    void Start()
    {
        itemCheck = FindObjectOfType<WhereIsKnife>();
    }

    // Update is called once per frame
    void Update()
    {
        if (itemCheck.motorBoxComplete == true)
        {
            lastCollider.enabled = true;
        }
        else
        {
            lastCollider.enabled = false;
        }
    }
}
