/*
 * Sets onjectOnGround once the object enters a trigger tagged Ground, and nothing in this class
 * ever clears it.
 */
using UnityEngine;

public class ThrowObjectDestroy : MonoBehaviour
{
    public bool onjectOnGround;
    

    public void Update()
    {
        if (onjectOnGround == true)
        {

        }
    }

    public void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.tag == "Ground")
        {
            onjectOnGround = true;
        }
    }
}
